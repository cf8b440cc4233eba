using UnityEngine;

//Manages projectile movement and interactions with the environment.
public class ProjectileTest1 : MonoBehaviour {
    bool reflect = false;//used when the object is supposed to bounce off the reflector prefab placed in the world
    int notice = 0;//used to turn on the object being able to activate certain conditions after a certain amount of time

    Vector3 dir; //used to set the vector of the velocity being called in the rigidbody.velocity so the player come from the right direction versus just a set set of directions
    Vector3 vel; //used to store rigidbody.velocity edits once
    Quaternion rot;//used to get the rotation of the direction the projectile is travelling, needed when the projectile bounces off the wall to get its new direction


    public GameObject ImpactTest;//Unused Prefab
    public GameObject EnemyDeath;//Particle prefab of a piece of the destroyed enemy on death
    public GameObject LaserDeath;//Paticle prefab of a piece of the laser being destroyed
    public GameObject AoEDeath;  //Particle prefab of a piece of the AOE being destroyed

    bool no = true;//used as a check to see if the projectile will turn off on an enemy if it ends up touching a enemy making it so it will not hurt the player after hitting an enemy with a piece of energy shield on it
    public GameObject PlayerDeath; //Used as a reference to the Death prefab so that when this thing collides with the player, it runs a bool in the player script for player death particles
    public GameObject PlayerDeathPart;// Particles based in the middle of the player spwan in when they have recently died from this script so the player was not stuck in solid colision particles

    public GameObject SFX;//Normal projectile death sound
    public GameObject ShieldSFX;//Sound for when the projectile destroys a enemy shield
    Transform EnergyShield;//used to find and reference the child object of the enemy to detrmin sif they have a enenrgy shield child to interact with

    float timer = 0;//Counts physics frames so the projectile only starts interacting with the environment after a few frames


    GameObject PlayerSphere;//reference to the player object, not used in this script
    PlayerMovement PlayerMovement;//used as a reference to the player movement script so the player can be killed on collision
    RotateOnHit RotateOnHit;//used as a reference to the function that rotates the enemies real rotation back to normal from the artifical rotation caused by being shot


    // Use this for initialization
    void Start () {
        // If no object named Player_Sphere exists, PlayerMovement stays null. The player branch of
        // OnTriggerEnter2D then has nothing to set Dying on.
        GameObject GOt = GameObject.Find("Player_Sphere");//used to reference the player object and get the script attached to it
        if (GOt != null)
        {
            PlayerMovement = GOt.GetComponent<PlayerMovement>();
        }
        // Pitch and volume are picked once per projectile, so every sound from this instance uses
        // the same values.
        audio.pitch = Random.Range(1f, 2.5f);//Gives the audio source a random pitch value from 1 to 2.5 so that the sound is always slightly different from the last
        audio.volume = Random.Range(0.4f, 0.7f);//changes the volume of the audio source so that it is louder or quicker at certain intervals to not get repetitive
        // The collider starts off, so the projectile cannot collide or count hits until
        // FixedUpdate enables it.
        GetComponent<Collider2D>().enabled = false;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        timer += 1;
        if (reflect == true)//Controls the status of the reflect bool so that the vectors are not spammed by the collider 
        {
            notice += 1;//Makes notice count up by 1 so that it functions 
            // Reflect stays true for six physics steps after the Reflector trigger. During that
            // window a Player trigger does not kill the player.
            if (notice == 6)//checks the count timer so that it does not activate too fast and after 6 frames turns the bool off
            {
                reflect = false;//basically turns off the bool so it cannot be activated by the equation unless it comes in contact with another piece of reflect and the conditions are met
                notice = 0;//resets the clock and returns it back to its original value
            }
        }
        // Because Start disables the collider, it first turns on at the 13th physics step. Every
        // hit sets timer to 8, so the collider comes back five steps later, when timer reaches 13
        // again.
        if (timer > 12 && GetComponent<Collider2D>() != null)//checks the timer so it can activate the colliders and allow it to start delete stuff in the environment
        {

            GetComponent<Collider2D>().enabled = true;
        }
        // Before the projectile leaves an Enemy trigger, this is the only place that clears no.
        // Resetting timer to 8 makes it pass 10 again, but no is never set back to true.
        if (timer == 10)//CHecks to turn off a function that makes it so that the projectile does not hurt the player if it collides with enemies after they were originally hit with the energy shield
        {
            no = false;
        }
    }

    void OnCollisionEnter2D(Collision2D other)//used as a method of determing what the object will do when itself comes in collisionsion with the proper scale
    {
        audio.Play();//i had to make a 'Play on Awake' off on the Prefabs which prevented it running from the actual script so this is just a way of having it happen at all anyway which works
        if (GetComponent<Collider2D>() != null)
        {
            GetComponent<Collider2D>().enabled = false;//is to turn off the collider in rcase that the projectile is stretcing a wall out by hiting on it contantly once and not letting it go
        }

        if (other.gameObject.tag == "EnemyDestroy")//checks if the object was an enemy
        {
            GetComponent<Collider2D>().enabled = false;//sets the colliders of the projectile off to prevent spamming enemies
            // Destroy takes effect at the end of the frame, so other.gameObject can still be read
            // for the positions below.
            Destroy(other.gameObject);//destroy the object that was an enemy
            Instantiate(EnemyDeath, other.gameObject.transform.position, transform.rotation);//instantiate a particle of a fragment of the laser on enemy death
            Instantiate(SFX, transform.position, transform.rotation);//instantiate a sound of the laser death for normal laser which was not destroyed by shield
        }
        // This runs for every collision, not only enemies, so any hit turns the collider off for
        // five physics steps.
        timer = 8;//sets the timer back to 8 so the colliders are turned on again a few frames later
    }
    /// <summary>
    /// Leaving an Enemy trigger clears no early, even before timer reaches 10.
    /// </summary>
    void OnTriggerExit2D(Collider2D other3)//turns off the function where the player does not get hurt by enemies after an energy shield is removed by the projectile, it is jsut turning off the bool
    {
        if (other3.gameObject.tag == "Enemy")
        {
            no = false;
        }

    }
    void OnTriggerEnter2D(Collider2D other)//Used to change the projectile behavior when it ollides with an object through a trigger rather than a physics collider
    {
        // Triggers in the first two physics steps are ignored entirely, including the timer reset
        // below.
        if (timer > 2)//Makes it so the object cannot turn off in an instance while spacebar is being held down and turning the projectile off inadvertently
        {
            // Any trigger past the guard turns the collider back on at once, ahead of the timer.
            // The enemy branch below turns it off again.
            if (!GetComponent<Collider2D>().enabled)//checks the collider to see if it was turned off and turns it back on
            {
                GetComponent<Collider2D>().enabled = true;
            }

            if (other.gameObject.tag == "Reflector")//checks if the object was a reflector prefab 
            {
                reflect = true;//switches the reflector bool in the vector equation
            }
            else if (other.gameObject.tag == "Enemy")//checks if the object was an enemy
            {
                // No enemy is destroyed until timer has reached 10 or the projectile has left an
                // Enemy trigger.
                if (no == false)//checks to see if player is supposed to not be hurt as per the reason above
                {
                    EnergyShield = other.transform.FindChild("GameObject");//Finds a empty child gameobject of an enenmy with the tag game object which indicates the enenmy has a energy shield
                    // EnergyShield is only used when this child lookup succeeds.
                    if (other.transform.FindChild("GameObject") != null)// Run a check to see if the shield still existed
                    {
                        Instantiate(ShieldSFX, EnergyShield.transform.position, transform.rotation);//Plays the sound of a enenmy shield being destroyed
                    }
                    GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);//Sets the velocity of the projectile back to 0 so that it does not go anymore then it has to
                    GetComponent<Collider2D>().enabled = false;//Makes a function of the script turn off which makes it so rigidbody.velocity does not get reset twice
                    // Because removal is deferred to the end of the frame, the Instantiate calls
                    // below can still read the enemy's position.
                    Destroy(other.gameObject);//removes the enemy, physics object and the child shield object because it is a child of the parent enemy object
                    Instantiate(EnemyDeath, other.gameObject.transform.position, transform.rotation);//transforms in a death particle for the enemy becuase this prefab sets itself up on the enemies location at impact
                    // Spawns 20 copies at once, so the number of particles per kill grows with
                    // this count.
                    for (int i = 0; i < 20; i++)//spawns 20 AoE death particles at the enemy's location
                    {
                        Instantiate(AoEDeath, other.gameObject.transform.position, transform.rotation);//instantiates a AoE death prefab which sets itself where on the enenmies location and moves slightly akwardly in different directions without the aid of the artists
                    }
                    Instantiate(SFX, transform.position, transform.rotation);//plays a death sound for the projectile as it is destroyed as well
                }


                
            }
            else if (other.gameObject.tag == "EnemyRotation")//checks if the prefab being interacted wjith on entry is the enemy rotate prefab
            {
                RotateOnHit = other.gameObject.GetComponent<RotateOnHit>();//grabs a reference to the function used to reset the enemies rotation, done previously with lerp and slerps but actual rotation is what is being moved on. it is basically a offset back to normal 360
                RotateOnHit.rotating = true;//sets the function so it is posisble to be used in the enmy script

            }
            else if (other.gameObject.tag == "Player" && !reflect)//checks to if the user was the player and that the bool of reflection is false
            {
               
                // Spawns 25 copies in a single trigger call.
                for(int i =0; i< 25; i++)//spawns 25 player death particles at the player's location
                {
                    Instantiate(PlayerDeath, other.gameObject.transform.position, transform.rotation);//Instanitate the main particle emmier  of the player death that goes across the screen when the palyer hits against the wall
                }
                Instantiate(PlayerDeathPart, other.gameObject.transform.position, transform.rotation);//adds a particle emmiter in the center of the player so that if the other ones colored paritcles are not seen with the black screen there is light blinding and blue bloody impacts toevery level of player death
                // Depends on the PlayerMovement reference found in Start.
                PlayerMovement.Dying = true;//Triggers the bool in the player movement script which then runs the imapct and stops all players last sight to control the player by destroying them
            }

            // Timer goes back to 8 after any trigger past the guard, whatever its tag, so the
            // collider re-enables five physics steps later.
            timer = 8;//sets the timer back to 8 so the colliders are turned on again a few frames later
        }
    }
}
