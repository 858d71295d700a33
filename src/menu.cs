/*
 * Runs the main menu. Each new touch is cast from the main camera, and the name of the object hit
 * decides the action: play a menu animation, step the car or track preview, save the control mode,
 * or load the race. The car choice is kept under the "auto" PlayerPrefs key. The track index lives
 * only in liczik_trasa and is also the build index of the scene to load.
 */
using UnityEngine;

public class menu : MonoBehaviour {

    /// <summary>
    /// Clip names for this object's Animation component, each played when its button is hit.
    /// </summary>
    public string nazwa_animacji_start;
    public string nazwa_animacji_opcje;
    public string nazwa_animacji_credits;
    public string nazwa_animacji_trasy;
    public string nazwa_animacji_Wyjscie;
    public string nazwa_animacji_opcje_wstecz;

    /// <summary>
    /// Track previews indexed by liczik_trasa; the left arrow stops at 1, so index 0 is never
    /// reached through the arrows.
    /// </summary>
    public Texture[] trasa;
    public GameObject trasa_obecne;

    /// <summary>
    /// Car previews indexed by liczik, which the arrows keep between 0 and auta.Length - 1.
    /// </summary>
    public Texture[] auta;
    public GameObject auto_obecne;



    /// <summary>
    /// Start overwrites this with the saved "auto" value, which reads as 0 when nothing was saved.
    /// </summary>
    public int liczik = 1;
    /// <summary>
    /// Passed to Application.LoadLevel, so track n must be scene build index n; it is not saved
    /// between sessions.
    /// </summary>
    public int liczik_trasa = 1;
    // Use this for initialization
    void Start()
    {
        // Time.timeScale carries across scene loads, and the resume object sets it to 0, so the
        // menu restores normal speed.
        Time.timeScale = 1;
        // A missing "sterowanie" key marks the first launch; it seeds control mode 0 and "trasa"
        // 1, which other scripts read.
        if (!PlayerPrefs.HasKey("sterowanie"))
        {
            PlayerPrefs.SetInt("sterowanie", 0);
            PlayerPrefs.SetInt("trasa", 1);
        }
        liczik = PlayerPrefs.GetInt("auto");
        auto_obecne.renderer.material.mainTexture = auta[liczik];
        trasa_obecne.renderer.material.mainTexture = trasa[liczik_trasa];
    }
    void Update()
    {
        foreach (Touch dotyk in Input.touches)
         {
                if (dotyk.phase == TouchPhase.Began)
                {
                   
                   // Only touches in their Began phase get here, so a held finger does not repeat
                   // an action; the first collider the ray hits decides the action.
                   Ray ray=Camera.main.ScreenPointToRay(dotyk.position);
                   RaycastHit hit;
                    if (Physics.Raycast(ray, out hit))
                       {
                                // The names compared are all different, so one touch triggers at
                                // most one branch.
                                if(hit.transform.name=="Start")
                                animation.Play(nazwa_animacji_start);
                                 if(hit.transform.name=="Opcje")
                                animation.Play(nazwa_animacji_opcje);
                                 if(hit.transform.name=="Start_wyscig")
                                 Application.LoadLevel(liczik_trasa);
                                 if(hit.transform.name=="Wyjscie")
                                animation.Play(nazwa_animacji_Wyjscie);
                    
        
                                if(hit.transform.name=="Credits")
                                animation.Play(nazwa_animacji_credits);




                                if (hit.transform.name == "prawo")
                                {
                                    // With three car textures and liczik at 2, "prawo" does
                                    // nothing; each change is saved to "auto" at once.
                                    if (liczik < auta.Length - 1)
                                    {
                                        liczik++;
                                        auto_obecne.renderer.material.mainTexture = auta[liczik];
                                        PlayerPrefs.SetInt("auto", liczik);
                                    }
                                }
                                if (hit.transform.name == "lewo")
                                {
                                    if (liczik > 0)
                                    {
                                        liczik--;
                                        auto_obecne.renderer.material.mainTexture = auta[liczik];
                                        PlayerPrefs.SetInt("auto", liczik);
                                    }
                                }
                                if (hit.transform.name == "sterowanie1")
                                {
                                     animation.Play(nazwa_animacji_opcje_wstecz);
                                     // "sterowanie1" to "sterowanie3" store modes 0, 1 and 2, the
                                     // values sterowanie.cs switches on, and then play the
                                     // back-from-options animation.
                                     PlayerPrefs.SetInt("sterowanie", 0);
                                }
                                if (hit.transform.name == "sterowanie2")
                                {
                                      PlayerPrefs.SetInt("sterowanie", 1);
                                      animation.Play(nazwa_animacji_opcje_wstecz);
                                }
                                if (hit.transform.name == "sterowanie3")
                                {
                                     PlayerPrefs.SetInt("sterowanie", 2);
                                     animation.Play(nazwa_animacji_opcje_wstecz);
                                }
                                if (hit.transform.name == "wstecz_z_opcji")
                                {
                                     animation.Play(nazwa_animacji_opcje_wstecz);
                                }
                                if (hit.transform.name == "trasa")
                                {
                                    animation.Play(nazwa_animacji_trasy);
                                }
                               
                                if (hit.transform.name == "prawo_trasa")
                                {
                                    if (liczik_trasa < trasa.Length - 1)
                                    {
                                        liczik_trasa++;
                                        trasa_obecne.renderer.material.mainTexture = trasa[liczik_trasa];
                                    }
                                }
                                if (hit.transform.name == "lewo_trasa")
                                {
                                    // The track can never become scene 0, the scene that the
                                    // "menu" and exit buttons load.
                                    if (liczik_trasa > 1)
                                    {
                                        liczik_trasa--;
                                        trasa_obecne.renderer.material.mainTexture = trasa[liczik_trasa];
                                    }
                                }
                    }
                   
            }
        }
    }
}
