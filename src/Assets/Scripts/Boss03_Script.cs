/*
 * Runs a fixed bullet pattern for a boss. A frame counter rises by one on each Update call and is
 * compared with a long list of exact tick values. On a match, the code picks one of 28 child spawn
 * points and a direction, stores both in shared fields, and calls Fire or FireUnB. Those methods
 * read the fields, create a projectile, give it a physics body and a velocity, and schedule its
 * removal. Every check is an equality test on a counter that only grows, so each scheduled shot
 * happens at most once in this component's life.
 */
using UnityEngine;

public class Boss03_Script : MonoBehaviour {
	/// <summary>
	/// Spawn point for the next shot. It is set just before each Fire or FireUnB call and read
	/// inside it, so it must be assigned before the call.
	/// </summary>
	Transform spawnbullet;
	
	public GameObject projectileNormal;
	public GameObject projectileUnblockable;
	/// <summary>
	/// Prefab cloned by Fire; FireUnB clones projectileUnblockable instead.
	/// </summary>
	public GameObject projectile;
	
	/// <summary>
	/// Tick counter for the whole pattern. It rises by one at the top of each Update, before any
	/// check, and is never reset, so no more shots are fired once it passes 2070, the last
	/// scheduled value.
	/// </summary>
	int timer = 700;
	
	/// <summary>
	/// Seven spawn points per letter group. In every shot in Update, A points fire down, B right, C
	/// up and D left.
	/// </summary>
	Transform A1;
	Transform A2;
	Transform A3;
	Transform A4;
	Transform A5;
	Transform A6;
	Transform A7;
	
	Transform B1;
	Transform B2;
	Transform B3;
	Transform B4;
	Transform B5;
	Transform B6;
	Transform B7;
	
	Transform C1;
	Transform C2;
	Transform C3;
	Transform C4;
	Transform C5;
	Transform C6;
	Transform C7;
	
	Transform D1;
	Transform D2;
	Transform D3;
	Transform D4;
	Transform D5;
	Transform D6;
	Transform D7;
	
	/// <summary>
	/// Unit directions. Update copies one into Dir, and Fire scales it by 5 to set the bullet
	/// speed.
	/// </summary>
	Vector3 ShootUp = new Vector3(0,1,0);
	Vector3 ShootDown = new Vector3(0,-1,0);
	Vector3 ShootLeft = new Vector3(-1,0,0);
	Vector3 ShootRight = new Vector3(1,0,0);
	/// <summary>
	/// Direction of the next shot, shared with Fire and FireUnB in the same way as spawnbullet.
	/// </summary>
	Vector3 Dir = new Vector3(0,0,0);
	
	/// <summary>
	/// Looks up the 28 spawn points once, by direct child name. Transform.Find returns null for a
	/// missing name, and Fire would then throw when it reads that point's position, so the boss
	/// object needs children named A1 through D7.
	/// </summary>
	void Start(){
		
		A1 = transform.Find("A1");
		A2 = transform.Find("A2");
		A3 = transform.Find("A3");
		A4 = transform.Find("A4");
		A5 = transform.Find("A5");
		A6 = transform.Find("A6");
		A7 = transform.Find("A7");
		
		B1 = transform.Find("B1");
		B2 = transform.Find("B2");
		B3 = transform.Find("B3");
		B4 = transform.Find("B4");
		B5 = transform.Find("B5");
		B6 = transform.Find("B6");
		B7 = transform.Find("B7");
		
		C1 = transform.Find("C1");
		C2 = transform.Find("C2");
		C3 = transform.Find("C3");
		C4 = transform.Find("C4");
		C5 = transform.Find("C5");
		C6 = transform.Find("C6");
		C7 = transform.Find("C7");
		
		D1 = transform.Find("D1");
		D2 = transform.Find("D2");
		D3 = transform.Find("D3");
		D4 = transform.Find("D4");
		D5 = transform.Find("D5");
		D6 = transform.Find("D6");
		D7 = transform.Find("D7");

	}
	
	/// <summary>
	/// Runs once per rendered frame, so the spacing between shots is counted in frames, not
	/// seconds. Blocks that share a tick value run in source order within one frame, and each sets
	/// spawnbullet and Dir right before its own call, so shots at the same tick never mix one point
	/// with another's direction.
	/// </summary>
	void Update () {
		
		timer = timer + 1;
		
		//1
		if (timer == 100){
			spawnbullet = A1;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 100){
			spawnbullet = B1;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 100){
			spawnbullet = C7;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 100){
			spawnbullet = D7;
			Dir = ShootLeft;
			Fire ();
		}
		
		//2
		if (timer == 160){		
			spawnbullet = A2;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 160){
			spawnbullet = B2;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 160){
			spawnbullet = C6;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 160){
			spawnbullet = D6;
			Dir = ShootLeft;
			Fire ();
		}
		
		//3
		if (timer == 220){		
			spawnbullet = A3;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 220){
			spawnbullet = B3;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 220){
			spawnbullet = C5;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 220){
			spawnbullet = D5;
			Dir = ShootLeft;
			Fire ();
		}
		
		//4
		if (timer == 300){		
			spawnbullet = A7;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 300){
			spawnbullet = D1;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 300){
			spawnbullet = B7;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 300){
			spawnbullet = C1;
			Dir = ShootUp;
			Fire ();
		}
		
		//5
		if (timer == 350){		
			spawnbullet = A6;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 350){
			spawnbullet = D2;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 350){
			spawnbullet = B6;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 350){
			spawnbullet = C2;
			Dir = ShootUp;
			Fire ();
		}
		
		//6
		if (timer == 400){		
			spawnbullet = A5;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 400){
			spawnbullet = D3;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 400){
			spawnbullet = B5;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 400){
			spawnbullet = C3;
			Dir = ShootUp;
			Fire ();
		}
		
		//7
		if (timer == 550){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 590){
			spawnbullet = B4;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 630){
			spawnbullet = C4;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 670){
			spawnbullet = D4;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 560){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 600){
			spawnbullet = B4;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 640){
			spawnbullet = C4;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 680){
			spawnbullet = D4;
			Dir = ShootLeft;
			Fire ();
		}
		
		
		//8
		if (timer == 800){		
			// Section 8 runs two sweeps in 10-tick steps: B goes from 7 down to 1 while A goes
			// from 1 up to 7. B4 and A4 fire together at 830, and the seventh pair fires at 860.
			spawnbullet = B7;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 810){		
			spawnbullet = B6;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 820){		
			spawnbullet = B5;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 830){		
			spawnbullet = B4;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 840){		
			spawnbullet = B3;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 850){		
			spawnbullet = B2;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 860){		
			spawnbullet = B1;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 800){		
			spawnbullet = A1;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 810){		
			spawnbullet = A2;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 820){		
			spawnbullet = A3;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 830){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 840){		
			spawnbullet = A5;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 850){		
			spawnbullet = A6;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 860){		
			spawnbullet = A7;
			Dir = ShootDown;
			Fire ();
		}
		
		//9
		if (timer == 900){		
			// Sections 9 and 10 fire all seven A points in the same frame, once at 900 and again
			// at 960, giving a full row of seven bullets moving down.
			spawnbullet = A1;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 900){		
			spawnbullet = A2;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 900){		
			spawnbullet = A3;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 900){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 900){		
			spawnbullet = A5;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 900){		
			spawnbullet = A6;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 900){		
			spawnbullet = A7;
			Dir = ShootDown;
			Fire ();
		}
		
		//10
		if (timer == 960){		
			spawnbullet = A1;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 960){		
			spawnbullet = A2;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 960){		
			spawnbullet = A3;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 960){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 960){		
			spawnbullet = A5;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 960){		
			spawnbullet = A6;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 960){		
			spawnbullet = A7;
			Dir = ShootDown;
			Fire ();
		}
		// All seven D points fire left at 1020, 60 ticks after the second full A row.
		if (timer == 1020){		
			spawnbullet = D1;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1020){		
			spawnbullet = D2;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1020){		
			spawnbullet = D3;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1020){		
			spawnbullet = D4;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1020){		
			spawnbullet = D5;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1020){		
			spawnbullet = D6;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1020){		
			spawnbullet = D7;
			Dir = ShootLeft;
			Fire ();
		}
		//11
		if (timer == 1080){		
			// Section 11 sends a full row from three sides in turn, 60 ticks apart: A down at
			// 1080, B right at 1140 and C up at 1200.
			spawnbullet = A1;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1080){		
			spawnbullet = A2;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1080){		
			spawnbullet = A3;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1080){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1080){		
			spawnbullet = A5;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1080){		
			spawnbullet = A6;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1080){		
			spawnbullet = A7;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1140){		
			spawnbullet = B1;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1140){		
			spawnbullet = B2;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1140){		
			spawnbullet = B3;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1140){		
			spawnbullet = B4;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1140){		
			spawnbullet = B5;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1140){		
			spawnbullet = B6;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1140){		
			spawnbullet = B7;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1200){		
			spawnbullet = C1;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1200){		
			spawnbullet = C2;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1200){		
			spawnbullet = C3;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1200){		
			spawnbullet = C4;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1200){		
			spawnbullet = C5;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1200){		
			spawnbullet = C6;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1200){		
			spawnbullet = C7;
			Dir = ShootUp;
			Fire ();
		}
		
		//12
		if (timer == 1260){		
			// Section 12 splits the indices: B1 to B4 fire right in the same frame as D5 to D7
			// fire left, so each index from 1 to 7 is used once.
			spawnbullet = B1;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1260){		
			spawnbullet = B2;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1260){		
			spawnbullet = B3;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1260){		
			spawnbullet = B4;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1260){		
			spawnbullet = D5;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1260){		
			spawnbullet = D6;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1260){		
			spawnbullet = D7;
			Dir = ShootLeft;
			Fire ();
		}
		//13
		if (timer == 1320){		
			// Section 13 swaps that split: D1 to D4 fire left and B5 to B7 fire right.
			spawnbullet = D1;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1320){		
			spawnbullet = D2;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1320){		
			spawnbullet = D3;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1320){		
			spawnbullet = D4;
			Dir = ShootLeft;
			Fire ();
		}
		if (timer == 1320){		
			spawnbullet = B5;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1320){		
			spawnbullet = B6;
			Dir = ShootRight;
			Fire ();
		}
		if (timer == 1320){		
			spawnbullet = B7;
			Dir = ShootRight;
			Fire ();
		}
		//14
		if (timer == 1380){		
			// Section 14 alternates by index. At 1380, odd A points fire down with even C points
			// firing up; at 1420 the opposite set fires, odd C with even A. Each volley uses every
			// index exactly once.
			spawnbullet = A1;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1380){		
			spawnbullet = C2;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1380){		
			spawnbullet = A3;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1380){		
			spawnbullet = C4;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1380){		
			spawnbullet = A5;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1380){		
			spawnbullet = C6;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1380){		
			spawnbullet = A7;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1420){		
			spawnbullet = C1;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1420){		
			spawnbullet = A2;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1420){		
			spawnbullet = C3;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1420){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1420){		
			spawnbullet = C5;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 1420){		
			spawnbullet = A6;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 1420){		
			spawnbullet = C7;
			Dir = ShootUp;
			Fire ();
		}
		//15
		if (timer == 1600){		
			// From section 15 on, shots go through FireUnB. Odd A points fire at 1600 and even C
			// points at 1720.
			spawnbullet = A1;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1600){		
			spawnbullet = A3;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1600){		
			spawnbullet = A5;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1600){		
			spawnbullet = A7;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1720){		
			spawnbullet = C2;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 1720){		
			spawnbullet = C4;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 1720){		
			spawnbullet = C6;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 1800){		
			// In each of these four-point volleys, A and B use the same index i, while C and D use
			// 8 minus i. Here i is 1 at 1800, 2 at 1830, 6 at 1870 and 7 at 1900.
			spawnbullet = B1;
			Dir = ShootRight;
			FireUnB ();
		}
		if (timer == 1800){		
			spawnbullet = A1;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1800){		
			spawnbullet = D7;
			Dir = ShootLeft;
			FireUnB ();
		}
		if (timer == 1800){		
			spawnbullet = C7;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 1830){		
			spawnbullet = B2;
			Dir = ShootRight;
			FireUnB ();
		}
		if (timer == 1830){		
			spawnbullet = A2;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1830){		
			spawnbullet = D6;
			Dir = ShootLeft;
			FireUnB ();
		}
		if (timer == 1830){		
			spawnbullet = C6;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 1870){		
			spawnbullet = B6;
			Dir = ShootRight;
			FireUnB ();
		}
		if (timer == 1870){		
			spawnbullet = A6;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1870){		
			spawnbullet = D2;
			Dir = ShootLeft;
			FireUnB ();
		}
		if (timer == 1870){		
			spawnbullet = C2;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 1900){		
			spawnbullet = B7;
			Dir = ShootRight;
			FireUnB ();
		}
		if (timer == 1900){		
			spawnbullet = A7;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1900){		
			spawnbullet = D1;
			Dir = ShootLeft;
			FireUnB ();
		}
		if (timer == 1900){		
			spawnbullet = C1;
			Dir = ShootUp;
			FireUnB ();
		}
		//16
		if (timer == 1980){		
			// Section 16 sweeps A from 1 to 7 every 10 ticks from 1980 to 2040, then C from 1 to 7
			// from 2010 to 2070. Odd indices use FireUnB and even ones use Fire on both rows, so
			// at 2010, A4 through Fire and C1 through FireUnB go out in the same frame.
			spawnbullet = A1;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 1990){		
			spawnbullet = A2;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 2000){		
			spawnbullet = A3;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 2010){		
			spawnbullet = A4;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 2020){		
			spawnbullet = A5;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 2030){		
			spawnbullet = A6;
			Dir = ShootDown;
			Fire ();
		}
		if (timer == 2040){		
			spawnbullet = A7;
			Dir = ShootDown;
			FireUnB ();
		}
		if (timer == 2010){		
			spawnbullet = C1;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 2020){		
			spawnbullet = C2;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 2030){		
			spawnbullet = C3;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 2040){		
			spawnbullet = C4;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 2050){		
			spawnbullet = C5;
			Dir = ShootUp;
			FireUnB ();
		}
		if (timer == 2060){		
			spawnbullet = C6;
			Dir = ShootUp;
			Fire ();
		}
		if (timer == 2070){		
			// Last scheduled shot; after tick 2070, Update only keeps counting.
			spawnbullet = C7;
			Dir = ShootUp;
			FireUnB ();
		}
	}
	
	/// <summary>
	/// Clones projectile at spawnbullet's position and adds a Rigidbody2D. Its velocity is Dir
	/// times 5, converted from the boss's local space by TransformDirection, so rotating the boss
	/// turns every firing direction with it. For example, ShootRight on a boss turned 90 degrees
	/// about z gives a world velocity of (0,5,0). The clone is destroyed 3 seconds later.
	/// </summary>
	void Fire(){
			GameObject Bullet = Instantiate (projectile, spawnbullet.position, Quaternion.Euler (Dir)) as GameObject; 
			Bullet.AddComponent<Rigidbody2D>();
			Bullet.rigidbody2D.velocity = transform.TransformDirection(Dir * 5);
			Bullet.transform.Rotate(Vector3.forward);
			Destroy(Bullet, 3);
		}
	
	/// <summary>
	/// Same steps as Fire but clones projectileUnblockable. It also reads the shared spawnbullet
	/// and Dir, so callers must set them first.
	/// </summary>
	void FireUnB(){
			GameObject Bullet = Instantiate (projectileUnblockable, spawnbullet.position, Quaternion.Euler (Dir)) as GameObject; 
			Bullet.AddComponent<Rigidbody2D>();
			Bullet.rigidbody2D.velocity = transform.TransformDirection(Dir * 5);
			Bullet.transform.Rotate(Vector3.forward);
			Destroy(Bullet, 3);
		}
}
