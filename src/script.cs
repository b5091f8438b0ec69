using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This class holds all the controls for the player movement, terrain change etc. 
/// </summary>
public class script : MonoBehaviour
{

    /// <summary>
    /// Static so the collision count carries across scenes and into save files.
    /// </summary>
    public static int count=0;
    public Text speeding;
    public Rigidbody rb;
    public Audio ad;
    public Audio2 ad2;
    public AudioSource back;  //background music
    public Slider vchange;

    private Material skyBoxMaterial;
    private float speed = 0;
    public Material[] material = new Material[7];
    private int materialIndex = 0; //index for terrain change
    public AudioSource[] tracks=new AudioSource[5];
    private int trackIndex=0; //index for track change

    //plays the default terrain and default track at game start
    void Start(){
        // The same materialIndex picks both the skybox and the first track, so tracks needs at least
        // one entry at index 0.
        skyBoxMaterial=material[materialIndex];
        RenderSettings.skybox=skyBoxMaterial;
        back=GetComponent<AudioSource>();
        back=tracks[materialIndex];
        back.Play();
    }
    void FixedUpdate()
    {

    //controls the player movement.

        if(Input.GetKey("a")){   //left
            // VelocityChange ignores mass; each step adds speed times deltaTime times 10, so at
            // speed 3 and a 0.02 step that is 0.6.
            rb.AddForce(-speed*Time.deltaTime*10, 0, 0, ForceMode.VelocityChange);
        }
        if(Input.GetKey("d")){  //right
            rb.AddForce(speed*Time.deltaTime*10, 0, 0, ForceMode.VelocityChange);
        }
        if(Input.GetKey("w")){  //forward
             rb.AddForce(0, 0, speed*Time.deltaTime*10, ForceMode.VelocityChange);
        }
        if(Input.GetKey("s")){   //backward
            rb.AddForce(0, 0, -speed*Time.deltaTime*10, ForceMode.VelocityChange);
        }
        if(Input.GetKey("x")){  //down
            rb.AddForce(Vector3.down*300*Time.deltaTime*100, ForceMode.Acceleration);
        }
        if(Input.GetKey("space")){   //up
            rb.AddForce(Vector3.up*300*Time.deltaTime*100, ForceMode.Acceleration);
        }
        if(Input.GetKey("q")){  //rotate left 
            // Here speed is used as degrees per step, so a negative speed reverses the rotation
            // keys.
            transform.RotateAround(rb.position,Vector3.up, speed);
        }
        if(Input.GetKey("e")){  //rotate right
            transform.RotateAround(rb.position, -Vector3.up, speed);
        }
        if(Input.GetKey("p")){  //reset speed
            speed=0;
        }
        if(Input.GetKey("b")){   //increment speed
            // GetKey is true on every physics step while the key is held, so holding b adds 3 each
            // step with no limit.
            speed=speed+3;
        }
        if(Input.GetKey("l")){   //decrement speed
            speed=speed-3;
        }
        if(Input.GetKey("escape")){  //goto pause scene
            SceneManager.LoadScene(2);
        }

        //toggles terrain
        if(Input.GetKeyDown("enter")){
            // The index wraps back to 0 after the last material.
            if(materialIndex<material.Length-1){
                materialIndex++;
                skyBoxMaterial=material[materialIndex];
            }
            else{
                materialIndex=0;
                skyBoxMaterial=material[materialIndex];
            }

            RenderSettings.skybox=skyBoxMaterial;
            
        }

        //toggles track
        if(Input.GetKeyDown("c")){
            // The current track is stopped before switching so that only one plays at a time.
            back.Stop();
            if(trackIndex<tracks.Length-1){
                trackIndex++;
                back=tracks[trackIndex];
            }
            else{
                trackIndex=0;
                back=tracks[trackIndex];
            }

            back.Play();

        }

        speeding.text=speed.ToString(); //speed change

    }

    //calculate score and hp change when collided with cube or sphere, also calls for the sound player.
    void OnCollisionEnter(Collision info)
    {
        print("YOU COLLIDED WITH AN "+ info.collider.tag+ " AT YOUR "+ count+ " COLLISION");

        // Anything not tagged Terrain is destroyed on contact, including untagged objects.
        if(info.collider.tag != "Terrain"){
        Destroy(info.gameObject);
        }
        
        // Health is checked before this hit's damage is applied, so game over comes on the
        // collision after health reaches 0.
        if(Health.health <= 0)
            SceneManager.LoadScene(3);
        
        if( info.collider.tag == "Sphere"){
            ad.playred();
            Health.health--;
            // The score can go below zero.
            Score.score=Score.score-100;
            
            count=count+1;
        }

        if( info.collider.tag == "Cube"){
            ad2.playgreen();
            Score.score=Score.score+100;
            count=count+1;
        }

    }

    public void setvolume(){
        // One slider value sets the two effect sources and the current track; a track switched to
        // later keeps its own volume.
        ad.red.volume=vchange.value;
        ad2.green.volume=vchange.value;
        back.volume=vchange.value;
    }


}
