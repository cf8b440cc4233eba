using UnityEngine;

//Sets up the basic movement behaviors of the playable character, including different states of movement and conditions to be met to enter or leave these states. It also manages the interactions with the environment, such as the last looked at node and Camera related collision.
public class PlayerMovement : MonoBehaviour {
    float movement = 2.1f;//used to multiply rigidbody.AddForce equating to how fast the player can move both in normal state and on a path state

    float moveBase = 2.1f;//base boost added onto already existing add force movement to speed up player movement and return it to origional
    float moveMod = 0;//value added onto equation that moves player to speed them up, attached to base movement to allow the character to speed up over time which will resent and slow down overtime
    bool canleave = true;//allows player to depart from a path when true
    bool toggle = true;//used to control Input.GetKey Spacebar so that the player controls the projectile rather than the function returning true every frame while spacebar is held down
    int Node = 0;//The last node on a path the player has seen
    int Node2 = 1;// the node in front of the car or the last node seen plus 1
    GameObject Camera;//reference to the Main Camera
    FollowPlayer followPlayer;//reference to the camera follow script
    public GameObject[] Nodes;//List of Possible Node Locations for the player to go to

    public GameObject DeathScreen;//Prefab of the death screen transition added in after the player dies
    public GameObject PlayerDeathSFX;//sound from the player dying

    public GameObject SpawnParticle;//Prefab of the particles shown where the player spawns
    public GameObject SpawnSFX;//Prefab of the sound played when the player spawns

    public GameObject PathProx;//Prefab of the path projectile added onto nodes which is changed based on the interaction with the player

    public GameObject PathAttach;//Prefab of the path projectile placed where the palyer attaches onto the path when the projectile is hit

    public GameObject PathDetach;//Prefab of the path projectile placed where the palyer detaches from the path

    public bool Railroad;//Checks if the player is currently on the path

    

    bool IsNearNode = false;//Checks if the player is near the last node which it has seen

    int NodesNumber = 0;//The index of the last node the player can move on from

    bool IsAtExit = false;//Checks if the player is at the last node in the list

    bool Node2End = false;//Used to transition when trying to get back to the starting node instead of going to the next node in the path

    public bool Dying;//Set when the player dies

    int dyingtimer = 0;//the amount of time before the death animation is started to run which would add in the player death particles

    int count = 0;//Set when the player switches nodes on a path so that the velocity they had is given back to them towards the next node on the following frame


    Vector2 dir = new Vector2();//Checks direction for the player on the path when the move forward key is pressed
    Vector2 dir2 = new Vector2();//Checks direction the player for the player on the path when the move backword key is pressed
    Vector2 vel = new Vector2( 0, 0);//the velocity of the car in rigidbody.velocity
    GameObject FollowCameraBoss;//Object which has the camera following it
    public float cameraDist = 1.5f;//distance the follow camera keeps from its target

    // Use this for initialization
    void Start () {
        Instantiate(SpawnParticle, transform.position, Quaternion.identity);//Add in Particles explaining where the player is currently at
        Instantiate(SpawnSFX, transform.position, Quaternion.identity);//add in a sound of transition or spawning which plays when the player spawns in using a prefab
        FollowCameraBoss = GameObject.FindWithTag("CameraFollow");//Used when the Object Follow Camera Script is not places on the player so it can set the death particle system to the target desinated by player script
        // Node runs from 0 to NodesNumber and Node2 is always Node + 1. With 6 nodes, NodesNumber
        // is 3 and Node2 never passes index 4. Nodes needs at least 2 entries, or the first
        // FixedUpdate throws on Nodes[Node2].
        NodesNumber = Nodes.Length - 3;//Index of the last node the player can travel on from
        if (Railroad)
        {
            // Nothing in this class sets canleave back to true, so a player that starts on a path
            // keeps IsAtExit forced false and cannot detach with Space.
            canleave = false;//used when the player is to leave the path
        }
        Camera = GameObject.Find("Main Camera");//find and reference the Main Camera
        // If no object is named "Main Camera", Camera is null and this throws, leaving
        // followPlayer null for every FixedUpdate.
        followPlayer = Camera.GetComponent<FollowPlayer>();//References the camera follow script
        PlayerPrefs.SetString("CurrentLevel", Application.loadedLevelName);//saves the level being played so Load Game on the title screen can return to it
    }
	
	// Update is called once per frame
	void FixedUpdate () {

        if (Input.GetKey(KeyCode.Q))
        {
            PlayerPrefs.DeleteAll();//used to delete all the level settings 'used during debug'
            Debug.Log("Deleted");
        }

        // Copied every step, so changing cameraDist while playing takes effect at once.
        followPlayer.distance = cameraDist;

        // Recomputed from Node every step, so the two indices stay adjacent whatever changed Node
        // last step.
        Node2 = Node + 1;

        if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.W))//Check if any movement key is pressed so that the baseboost can be added and take over the moveMod's control
        {
            // At Unity's default 0.02 s fixed step this adds 0.15 per second. The cap of 8 is
            // reached after about 53 s of held keys, for a top movement of 2.1 + 8 = 10.1.
            moveMod += 0.003f;
            if (moveMod > 8){

                moveMod = 8;//Limits movement boost to a value of 8 so player cannot go faster more than that
            }
            movement = moveBase + moveMod;//Addes together baseboost and movement boost so that there is a constant movement speed for the character instead of endlessly using a movement mod
        }
        else//When no movement key is pressed, have the original boost in use which will be weaker than the movement mod and start a steady decrease of the movement mod
        {
            // movement takes moveMod before it is lowered, so the release step still uses the old
            // boost. From 8 the decay takes 100 steps, about 2 s. The last step can leave moveMod
            // slightly below zero, e.g. 0.05 - 0.08 = -0.03, and it stays there until a key is
            // held.
            movement = moveBase + moveMod;
            if (moveMod > 0)
            {
                moveMod -= 0.08f;//speed at which the movementmod decrease
            }
        }


        // The dying branch does not return, so the path and movement code below still runs on
        // these steps.
        if (Dying)//A function used to do certain tasks and conditions when the player is to die
        {
            

            // The death screen, sound and death count happen only on the second dying step; later
            // steps count past 2 and never match again.
            dyingtimer += 1;//Timer to spawn particals when player is dying
            GetComponent<Renderer>().enabled = false;//Have player no longer able to be seen by player
            GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);//Have the bject stop in its tracks until the Destroy command activates and deletes it
            GetComponent<Collider2D>().enabled = false;//Makes the player no longer have any type of physics interation with itself or the environment
            // GameObject.Find searches the whole scene by name, so these remove the first object
            // with each name, not necessarily a child of this player.
            Destroy(GameObject.Find("3D Collider"));//Delete a empty called 3D Collider that checks if the player has the 3D Collider used during level 1
            Destroy(GameObject.Find("2DCollider"));//Delete a empty called 2DCollider that checks if the player has the 2D Collider used during level 2, 3, 4
            Destroy(GameObject.Find("RotTest"));//Deletes the visually movement player child gameobject which is different then the physics version
            Destroy(GameObject.Find("PlayerGlow"));//Deletes the child gameobject used when the player grabs a attach to path node
            if (dyingtimer == 2)//Run when the timer reaches 2
            {
                // FollowCameraBoss is looked up once in Start. Unity's == treats a destroyed
                // object as null, so a boss destroyed since then falls back to the player's
                // position.
                if (FollowCameraBoss == null)//Spawns in the death screen Prefab at the players location if there is no basss otherwise it will set the prefab at the location of the boss
                {
                    Instantiate(DeathScreen, new Vector3(transform.position.x, transform.position.y + 1, -8.5f), transform.rotation);//Spawns in the prefab as a child of the camera which is show at the currents cams location
                    // Destroy takes effect at the end of the frame, so the sound and death count
                    // below still run this step even if this script sits on Player_Sphere.
                    Destroy(GameObject.Find("Player_Sphere"));//Deletes the palyer so it is no longer interactable with the enviroemnt or in play as a whole
                }
                else
                {
                    Instantiate(DeathScreen, new Vector3(FollowCameraBoss.transform.position.x, FollowCameraBoss.transform.position.y, -8.5f), FollowCameraBoss.transform.rotation);//Spawns in the prefab as a child of the camera which is show at the currents cams location
                    Destroy(GameObject.Find("Player_Sphere"));//Deletes the palyer so it is no longer interactable with the enviroemnt or in play as a whole
                }
                Instantiate(PlayerDeathSFX, transform.position, transform.rotation);//plays a death sound when the particals are generated by the player
                // GetInt gives 0 when the key is missing, so the first recorded death stores 1.
                int deaths = PlayerPrefs.GetInt("PlayerDeaths");//stores a prefs value which is attached to whatever game the over profile has been loaded which the acheivments scene also relies on to know how many times the player died
                deaths += 1;
                PlayerPrefs.SetInt("PlayerDeaths", deaths);//Resets the playerpref value to the new value in the script
            }
        }

            // Assigning the Vector3 difference to a Vector2 drops z before normalizing, so only
            // the x/y offset steers the player. These run after Node2 is recomputed, so a node
            // switch made last step already points dir and dir2 along the new segment.
            dir = (Nodes[Node2].transform.position - transform.position);//Value used in a calculation that is generated between the next node in the directory and the players current location to have them move on path
            // A normalized vector has length 1, or is the zero vector when the offset is under
            // about 0.00001. So the later "both components under 0.1" checks are true only when
            // the player sits on that node.
            dir = dir.normalized;//gets a value from a calculation that equals either 1, 0 or -1 which is used then with the movement speed in rigidbody.addforce to move the player
            dir2 = (Nodes[Node].transform.position - transform.position);//Value used for moving backwards between the last node they have seen and their current location
            dir2 = dir2.normalized;//gets a value from a calculation that equals either 1, 0 or -1 which is used then with the movement speed in rigidbody.addforce to move the player back the way they came
        // These three checks clear IsAtExit unless the player is on a path, inside a node trigger
        // and allowed to leave. They run before the end-point snaps, so a stale exit flag cannot
        // pin the player.
        if (!Railroad)//When the player is not on a path, make sure that every condition is true so they move like normal and are not stuck in a state where things do not work
        {
            IsAtExit = false;
        }
        if (!IsNearNode)
        {
            IsAtExit = false;
        }
        if (!canleave)
        {
            IsAtExit = false;
        }
        if (Railroad)//When on the path, this checks if the player has hit one of the end points of the path to return them to a free form movement state
        {
            // dir2 is zero only when the player sits on Nodes[Node]. At an exit this holds the
            // player there with zero velocity each step it stays on the node.
            if (Mathf.Abs(dir2.x) < 0.1f && Mathf.Abs(dir2.y) < 0.1f && IsAtExit)
            {
                transform.position = (Nodes[Node].transform.position);//sets the players location to where the node they have last seen is located at
                GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);//Stops the players movement to keep them on the start and endpoint of the path and not have them bounce around
            }

            // Same for dir and Nodes[Node2], the far end of the current segment.
            if (Mathf.Abs(dir.x) < 0.1f && Mathf.Abs(dir.y) < 0.1f && IsAtExit)
            {
                transform.position = (Nodes[Node2].transform.position);//sets the players location to where the node they have last seen is located at
                GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);//Stops the players movement to keep them on the start and endpoint of the path and not have them bounce around
            }
        }

            Movement();//reference to the movement function

        // count was set on the step the node changed, and dir has since been recomputed for the
        // new segment, so the stored speed is turned onto it. Example: vel (3, 4) has speed 5, and
        // with dir (0, 1) the new velocity is (0, 5).
        if (count == 1)//in a function where the player leaves the last node and move towards the next node to have it face a certain direction so that they do not leave the node one way and instantly rotate in another
        {
            GetComponent<Rigidbody2D>().velocity = vel.magnitude * dir;//Sets the velocity that the player left the last node with and sets it towards the next node to have them maintain the same speed of the original projectile that they took
            count = 0;//Used to turn off the conditions of the statement so it does not spam off constantly without stopping
        }
        else if (count == 2)
        {
            // The backward case: the stored speed is turned toward the new Nodes[Node] behind the
            // player.
            GetComponent<Rigidbody2D>().velocity = vel.magnitude * dir2;//Sets the velocity that the player left the last node with and sets it towards the node behind them to have them maintain the same speed of the original projectile that they took
            count = 0;
        }




        if (Input.GetKey(KeyCode.Space))//check if the object is at a node and ready to jump off the path using a send projectile command
        {
            // toggle makes one press act once. It goes false on the first held step, and only a
            // Space release sets it back.
            if (toggle)
            {
                if (Railroad)//When the path is interacted with in a way either given access by reaching the end of the path or starting the path again, this function is active to give the player the ability to transition back into the main game
                {
                    if (IsAtExit)
                    {
                        // IsAtExit stays set here; the !Railroad check at the top of the next step
                        // clears it.
                        Railroad = false;//Removes the players ability to be put back into the physics of the path
                        Instantiate(PathDetach, transform.position, transform.rotation);//Creates a path attach prefab which is placed in the game world where the player detaches from the path to create a new node for the next time they grab onto a path
                    }
                }
                else if (!Railroad && IsNearNode)//Chec if the player is currently on a path and is given the ability to attach back onto the railroad
                {
                    Railroad = true;//returns them to the path system and removes them from the anywhere semi linear movement system
                    // Attaching snaps only at either end of the path. For any other Node, Railroad
                    // turns on without moving or stopping the player.
                    if (Node == 0)//When reaching the first node of the path that is being used, this gets asigned the position of the node sets it to their position in world space
                    {
                        // Node2End is true while inside a "Node2" tagged trigger, so at Node 0 the
                        // player is put on Nodes[1] instead of Nodes[0].
                        if (!Node2End)//When they pass the first position, this will attach them to the end of the path and make the node towards the end and the endpoint of the path an able to be detacher
                        {
                            transform.position = (Nodes[Node].transform.position);//sets the location of the player to the position of the node which gives them the source of the path
                        }
                        else
                        {
                            transform.position = (Nodes[Node2].transform.position);//When the 2Node is asigned to be one which is attachable to the path, it will move the player back the starting location
                        }
                        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);//stops the object from moving while transitioning onto the path
                        Instantiate(PathAttach, transform.position, transform.rotation);//Creates a prefab of the path attach node which is now located on the path where the player attached onto the path
                    }
                    else if (Node == NodesNumber)//checks if the last is attachable and allows the player to grab onto the path at the end of the road
                    {
                        transform.position = (Nodes[Node2].transform.position);//moves the user on to the path at the exit node
                        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);//stops the objects motion
                        Instantiate(PathAttach, transform.position, transform.rotation);//spawns in an attachable node
                    }
                }
            }
            toggle = false;//allows the user to tap spacebar multiple times and hold it without the projectile spamming
        }
        if (Input.GetKeyUp(KeyCode.Space))//allows the user to interact with spacebar and use the projectile system to toggle off and on as well as tap the projectile when needed
        {
            toggle = true;
        }

        // The forward test wins when both nodes are within 0.1, because the backward test is an
        // else branch. Moving on to the next node needs IsNearNode, which only a trigger tagged
        // "Node1" or "Node2" sets, so each node needs such a trigger collider or the player never
        // advances.
        if (Mathf.Abs(Nodes[Node2].transform.position.y - transform.position.y) < 0.1 && Mathf.Abs(Nodes[Node2].transform.position.x - transform.position.x) < 0.1) //this script is used when the player travels forward on the path and is near enough to the next yet to be visited node to attach to it
        {
                if (Railroad == true && IsNearNode)//checks if hes in the middle of the road and moving forward
                {
                    if (Node < NodesNumber)//checks if the node is less than the total amount of nodes
                    {
                        // IsNearNode is cleared with the switch, so one trigger entry advances at
                        // most one node.
                        Node = Node + 1;//adds 1 to Node which allows it to locate the next node and go there without other node intefering when its happening
                        vel = GetComponent<Rigidbody2D>().velocity;//gets the velocity used between the movement by gaining the velocity between the node
                        // Velocity is zeroed for this step and restored with its old speed on the
                        // next, through vel and count.
                        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);//gives a moment of still as the object switchs to its next destination
                        count = 1;//set the count to one when the player reaches the end point of the destination and needs to add velocity back to the player
                        IsNearNode = false;//moves the player away from the node and makes them antoher node to be checked
                        IsAtExit = false;//stops a function used to delete any prefab from existing where the player is currently located
                    }
                    else if (Node == NodesNumber)//checks if the player is at the exit of a road
                    {
                        // At the last node the index stops growing. IsAtExit lets Space detach and
                        // lets OnTriggerStay2D show the PathProx prompt.
                        IsAtExit = true;//moves into a state where if the pathExit projectile being hit will turn off the rails and allow them to attach back to a path
                    }
                }
        }
        else if (Mathf.Abs(Nodes[Node].transform.position.y - transform.position.y) < 0.1)
        {
            if (Mathf.Abs(Nodes[Node].transform.position.x - transform.position.x) < 0.1 && Railroad == true)
            {
                // Stepping back stops at Node 0, so Node never goes negative.
                if (Node > 0)//checks if the last node location is greater then zero
                {
                    if (IsNearNode == true)//checks if the node is near the player
                    {
                        vel = GetComponent<Rigidbody2D>().velocity;//gets the velocity used between the movement by gaining the velocity between the node
                        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);//stops the players movement inbetween
                        IsNearNode = false;//moves the player away from the node and makes them antoher node to be checked
                        Node = Node - 1;//changes the starting node to a node which the player has yet to be traveled to
                        count = 2;//Changes a value to add velocity to the player so that the speed they have gained is not lost
                        IsAtExit = false;//stops the function that checks if the player grab a path attach node near the exit of the node
                    }
                }
                else if (Node == 0)//checks if the player reaches back to the starting point of the designated path
                {
                    // Unlike the step back, this does not need IsNearNode. The checks at the top
                    // of the next step clear it again if the player is not inside a node trigger.
                    IsAtExit = true;//gives them the power to detach from the path if needed

                }


            }


        }
    }

    /// <summary>
    /// On a path the force always has size movement along dir or dir2, since both are unit vectors
    /// or zero.
    /// </summary>
    void Movement()
    {
        if (!Railroad)//when off a path, this system just gives them a basic max speed that they can move with in a 360 manner
        {
            Vector2 gForce = Vector2.zero;//allows for all directions to be used instead of just up down left and right 4 set directions
            // Opposite keys cancel, e.g. D and A together give zero force.
            if (Input.GetKey(KeyCode.D))//moves the player right
            {
                gForce += Vector2.right * movement;//used to add the speed value of movement which is used to increase and adjust speed in certain instances to the direction vector to the right which makes it move right
            }
            if (Input.GetKey(KeyCode.A))//moves the player left
            {
                gForce += Vector2.right * -movement;//used to add the speed value of movement which is used to increase and adjust speed in certain instances to the direction vector to the left which makes it move left
            }
            if (Input.GetKey(KeyCode.W))//moves the object up
            {
                gForce += Vector2.up * movement;//used to add the speed value of movement which is used to increase and adjust speed in certain instances to the direction vector to the up which makes it move upwards
            }
            if (Input.GetKey(KeyCode.S))//moves the object down
            {
                gForce += Vector2.up * -movement;//used to add the speed value of movement which is used to increase and adjust speed in certain instances to the direction vector to the down which makes it move down
            }
            gForce = Vector2.ClampMagnitude(gForce, movement * 2f);//used to clamp the movement in a way which prevents the player from exceeding a certain speed based on how many direction key that the player is holding down, it prevents them from being able to go faster by holding down two keys

            GetComponent<Rigidbody2D>().AddForce(gForce);//adds the movement to the player itself
        }

        else if (Railroad == true)//when on the path, this changes the movement of the path
        {
            // The keys form an else-if chain, so only one acts per step, in the order D, A, W, S.
            // D and A compare x, so D pushes toward whichever end of the segment lies further
            // right. When both nodes share the same x, D and A do nothing, and a vertical segment
            // moves only with W and S.
            if (Input.GetKey(KeyCode.D))//checks if the player is holding the forward key
            {
                if (Nodes[Node2].transform.position.x > Nodes[Node].transform.position.x)//checks if the next node is greater then the last node seen by checking the value of d
                {
                    GetComponent<Rigidbody2D>().AddForce(dir * movement);//moves the player towards the next node on the path
                }
                else if (Nodes[Node2].transform.position.x < Nodes[Node].transform.position.x)//checks if the next node is less then the last node seen by checking the value of d
                {
                    GetComponent<Rigidbody2D>().AddForce(dir2 * movement);//moves the player towards the next node that they were last on
                }
            }
            else if (Input.GetKey(KeyCode.A))//checks if the player is holding the backwards key
            {
                if (Nodes[Node2].transform.position.x < Nodes[Node].transform.position.x)//checks if the next node is greater then the last node seen by checking the value of a
                {
                    GetComponent<Rigidbody2D>().AddForce(dir * movement);//moves the player towards the next node on the path
                }
                else if (Nodes[Node2].transform.position.x > Nodes[Node].transform.position.x)//checks if the next node is less then the last node seen by checking the value of a
                {
                    GetComponent<Rigidbody2D>().AddForce(dir2 * movement);//moves the player towards the next node that they were last on
                }
            }
            else if (Input.GetKey(KeyCode.W))//checks if the player is holding the forward key
            {
                if (Nodes[Node2].transform.position.y > Nodes[Node].transform.position.y)//checks if the next node is greater then the last node seen by checking the value of w
                {
                    GetComponent<Rigidbody2D>().AddForce(dir * movement);//moves the player towards the next node on the path
                }
                else if (Nodes[Node2].transform.position.y < Nodes[Node].transform.position.y)//checks if the next node is less then the last node seen by checking the value of a
                {
                    GetComponent<Rigidbody2D>().AddForce(dir2 * movement);//moves the player towards the next node that they were last on
                }
            }
            else if (Input.GetKey(KeyCode.S))//checks if the player is holding the backwards key
            {
                if (Nodes[Node2].transform.position.y < Nodes[Node].transform.position.y)//checks if the next node is greater then the last node seen by checking the value of s
                {
                    GetComponent<Rigidbody2D>().AddForce(dir * movement);//moves the player towards the next node on the path
                }
                else if (Nodes[Node2].transform.position.y > Nodes[Node].transform.position.y)//checks if the next node is less then the last node seen by checking the value of s
                {
                    GetComponent<Rigidbody2D>().AddForce(dir2 * movement);//moves the player towards the next node that they were last on
                }
            }


        }
    }


    /// <summary>
    /// IsNearNode is one flag, not a count. Entering any node trigger sets it and leaving any
    /// clears it, even while another node trigger still overlaps.
    /// </summary>
    void OnTriggerEnter2D(Collider2D NodeS)//used to turn on Near node to allow the player to attach to a node when they grab onto a path
    {
        if (NodeS.gameObject.tag == "Node1" || NodeS.gameObject.tag == "Node2")//checks if its the right tag of the object
        {
            IsNearNode = true;//allows for the player to attach to a node if they are already on a path or attach the projectile so that they are able to attach to a node and start the path
        }
        if (NodeS.gameObject.tag == "Node2")
        {
            Node2End = true;//allows the player to move backwards on the path
        }

    }
    void OnTriggerStay2D(Collider2D NodeS)//used to check when the player is near a node to spawn in a prefab of the projectile onto the path which will teleport the player to the node when hit
    {
        if (NodeS.gameObject.tag == "Node1" || NodeS.gameObject.tag == "Node2")//checks the tag of the object being collided with and runs if its the node
        {
            // OnTriggerStay2D runs every physics step, so a new PathProx is created each step
            // while a condition holds, about 50 per second at the default step.
            if (IsAtExit && canleave)//checks if the player is at the first node or the last node of a path allowing them to spawn in the projectile so that they can detach from the path or attach it back with the projectile
            {
                Instantiate(PathProx, NodeS.transform.position, NodeS.transform.rotation);//creates a object in the locaiton of the node to tell the player they are close

            }
            if (!Railroad && IsNearNode)//checks if the player is not on a path and near the node, if so this will display the projectile prompt which will allow them to start the path
            {
                Instantiate(PathProx, NodeS.transform.position, NodeS.transform.rotation);//creates a object in the locaiton of the node to tell the player they are close

            }
        }
    }
    void OnTriggerExit2D(Collider2D NodeS)//Used to reset the functions of the player so they are no longer going to a prefab of a position they were in which could destroy the prefab that was located somewhere else
    {
        if (NodeS.gameObject.tag == "Node1" || NodeS.gameObject.tag == "Node2")//checks the node tag so it runs at correct time
        {
            IsNearNode = false;
        }

        if (NodeS.gameObject.tag == "Node2")//allows the player to move backwards
        {
            
            // Leaving a "Node2" trigger clears Node2End, so attaching at Node 0 uses Nodes[0]
            // again.
            Node2End = false;
        }
    }
}
