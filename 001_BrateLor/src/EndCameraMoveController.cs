/*
 * Runs the end cutscene. Begin moves the view from the player camera to the end camera at the same
 * pose, starts the end music and calls Part1. Each Part method starts an iTween leg to the next
 * waypoint, and the rotation's oncomplete calls the next Part, so the parts run in a fixed chain
 * along the way. Along the way they restart the glitch timer, trigger devil taunts, play vocals
 * and show subtitles. Part11 sets endStarted. FixedUpdate then waits, fades every audio source and
 * the picture, unlocks an achievement and switches to the credits.
 */
using UnityEngine;

public class EndCameraMoveController : MonoBehaviour
{
   public AchievementUnlocker unlocker;

   public LoadCredits lc;

   public GlitchTimer gt;

   public Animator devilAnim;

   public VocalManager vm;
   public Subtitles subtitles;

   
   /// <summary>
   /// Set by Begin and cleared once endMusic reaches maxVolume, so it only drives the music
   /// fade-in.
   /// </summary>
   public bool started;

   public AudioSource endMusic;

   /// <summary>
   /// Shared leg index into points and pointTimes. Part1 reads 0 and each later part increments it
   /// before reading, so Part10 reads index 9 and both arrays need at least ten entries.
   /// </summary>
   public int value = 0;

   public GameObject[] points;

   /// <summary>
   /// Seconds for the camera to reach the waypoint with the same index in points.
   /// </summary>
   public float[] pointTimes;

   public AudioListener playerCamListener;

   public AudioListener endCamListener;

   public GameObject playerCam;

   public GameObject endCam;

   public GameObject endPlayerMonster;

   public I2FadeInOut fader;

   /// <summary>
   /// At 0.1 per second from silence, the music needs about four seconds to reach the default 0.4.
   /// </summary>
   public float maxVolume = 0.4f;

   /// <summary>
   /// Seconds of audio and picture fade after waitTime runs out, before the scene change.
   /// </summary>
   public float endFadeTimer = 1.2f;

   /// <summary>
   /// Seconds to hold on the last waypoint after Part11, before the fade starts.
   /// </summary>
   public float waitTime = 3.0f;

   public bool endStarted = false;

   public AudioSource[] audioSources;

   /// <summary>
   /// Makes the audio source search run only on the first fade step, so the same list is lowered on
   /// every later step.
   /// </summary>
   public bool doOnce;

   void Start()
   {
       // The player monster stays hidden until Part8 shows it. The music starts silent so
       // FixedUpdate can ramp it up.
       endPlayerMonster.SetActive(false); 

       endMusic.volume = 0.0f;
   }

  void FixedUpdate ()
 {
      if (started)
      {
          // Each step adds a full increment before the check, so the volume can end slightly above
          // maxVolume. With a 0.02 s step, that is at most 0.002 over.
          if ( endMusic.volume >= maxVolume )
          {
               started = false;
          }
          else
          {
               endMusic.volume += 0.1f * Time.fixedDeltaTime;
          }



      }

      // The stages run in order: waitTime counts down first, then endFadeTimer, then the unlock
      // and scene change.
      if (endStarted)
      {
          if (waitTime <= 0.0f)
          {
              if (endFadeTimer <= 0.0f)
              {
                    try 
                    { 
                        // A failing unlocker is only logged, so the credits scene change still
                        // runs.
                        unlocker.UnlockAchivementValue(45);
                    }
                    catch
                    {
                        print ("cant find achievement unlocker");
                    }
                    // Clearing endStarted before the scene change makes this final branch run
                    // once, even if the change takes several frames.
                    endStarted = false;

                    try
                    {
                        lc.ChangeScene();
                    }
                    catch
                    {
                        print ("Cant begin changing to credits scene");
                    }
              }
              else
              {
                  if (!doOnce)
                  {
                      // This is a snapshot that includes endMusic. Sources created after it are
                      // not faded.
                      audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
                      doOnce = true;
                  }
                      foreach (AudioSource audio in audioSources)
                      {
                          // Every source loses one unit of volume per second, so a source at 1.0
                          // reaches 0 after one second, inside the default 1.2 second fade.
                          audio.volume -= (Time.fixedDeltaTime);
                      }


                  // Set on every fade step while endFadeTimer is still positive.
                  fader.fadeOut = true;

                  endFadeTimer -= Time.fixedDeltaTime;
              }


              
          }
          else
          {
              waitTime -= Time.fixedDeltaTime;
          }
      }


      }


        /// <summary>
        /// Copying the player camera's pose first makes the switch to the end camera happen without
        /// a visible jump. Only one AudioListener is enabled at a time.
        /// </summary>
        public void Begin ()
        {
            started = true;

            endCam.transform.position = playerCam.transform.position;
            endCam.transform.rotation = playerCam.transform.rotation;

            playerCamListener.enabled = false;
            endCamListener.enabled = true;

            playerCam.GetComponent <Camera>().enabled = false;
            endCam.GetComponent <Camera>().enabled = true;

           if (endMusic != null)
           {
               endMusic.Play();
           }



            // Starts the waypoint chain. Every later step is driven by the iTween callbacks.
            Part1();
        }

      void Part1 ()
      {


          
        
            // The move and the rotation share the same time and linear easing, so they finish
            // together. Only the rotation carries oncomplete, so the next part fires once per leg.
            iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          // iTween calls the next part by its method name on this object, so renaming any Part
          // method breaks the chain at that point.
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part2",
         "onCompleteTarget", this.gameObject));
      }

      void Part2 ()
      {
            // Resets internalStartTime2, sets onTimer2 to 0.2 and starts the glitch timer again as
            // this leg begins.
            gt.internalStartTime2 = 0.0f;
            gt.onTimer2 = 0.2f;
            gt.started2 = true;


          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part3",
         "onCompleteTarget", this.gameObject));
      }

      void Part3 ()
      {

            gt.internalStartTime2 = 0.0f;
            gt.onTimer2 = 0.2f;
            gt.started2 = true;

          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part4",
         "onCompleteTarget", this.gameObject));
      }

      void Part4 ()
      {

            gt.internalStartTime2 = 0.0f;
            gt.onTimer2 = 0.2f;
            gt.started2 = true;

          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part5",
         "onCompleteTarget", this.gameObject));
      }

      void Part5 ()
      {
            gt.internalStartTime2 = 0.0f;
            gt.onTimer2 = 0.2f;
            gt.started2 = true;

            // The first taunt comes with vocal 8 and a ten second subtitle while the camera heads
            // to points[4].
            devilAnim.SetTrigger("taunt");

            vm.PlayVocal(8);

      subtitles.ShowSubtitle (10.0f, "All your evil sins will be punished, I am your master, I am the controller.");
          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part6",
         "onCompleteTarget", this.gameObject));
      }

      void Part6 ()
      {
            gt.internalStartTime2 = 0.0f;
            gt.onTimer2 = 0.2f;
            gt.started2 = true;
            devilAnim.SetTrigger("taunt");




          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part7",
         "onCompleteTarget", this.gameObject));
      }

      /// <summary>
      /// No glitch, sound or taunt here. This part only starts the leg to points[6].
      /// </summary>
      void Part7 ()
      {



          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part8",
         "onCompleteTarget", this.gameObject));
      }

      void Part8 ()
      {

            gt.internalStartTime2 = 0.0f;
            gt.onTimer2 = 0.2f;
            gt.started2 = true;

            vm.PlayVocal(9);

            devilAnim.SetTrigger("taunt");

            // Shows the player monster that Start hid, together with the second vocal and
            // subtitle.
            endPlayerMonster.SetActive(true);
          subtitles.ShowSubtitle(10.0f, "I am the leader of this World, and now you be my child forever");
          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part9",
         "onCompleteTarget", this.gameObject));
      }

      void Part9 ()
      {

            gt.internalStartTime2 = 0.0f;
            gt.onTimer2 = 0.2f;
            gt.started2 = true; 

          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part10",
         "onCompleteTarget", this.gameObject));
      }

      void Part10 ()
      {

          value ++;
          iTween.MoveTo(endCam, iTween.Hash("position", points[value].transform.position, "time", pointTimes[value], "easetype", iTween.EaseType.linear));
          iTween.RotateTo(endCam, iTween.Hash("rotation", points[value].transform.rotation.eulerAngles, "time", pointTimes[value], "easetype", iTween.EaseType.linear, "oncomplete", "Part11",
         "onCompleteTarget", this.gameObject));
      }

      /// <summary>
      /// Reached after the leg to points[9] finishes. From here FixedUpdate takes over the wait,
      /// fade and scene change.
      /// </summary>
      void Part11 ()
      {
           endStarted = true;
      }
}
