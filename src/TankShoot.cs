/*
 * Fires limited missile shots on player input and keeps a fill bar and a text showing how many are
 * left. When the scene starts it sets a per-scene value for Missles_Using_Time, which UseBullet
 * spends to add shots, and a shot count taken from PlayerPrefs and the scene name. Shots fire
 * while left Ctrl is held or while Manager.ButtonPressed is set. The count and the shot-ready flag
 * are static, so every instance and every later scene share them. Each shot also stores the count
 * under "BulletsNow", and Reload and EnableShootFN reopen firing through Invoke about 2.7 seconds
 * later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TankShoot : MonoBehaviour
{
    /// <summary>
    /// Launch force for every spawned Bullet. It is static and NonSerialized, so all instances
    /// share it and the Inspector does not set it.
    /// </summary>
    [NonSerialized]
    public static int sh_Force = 500;
    public GameObject Bullet;
    public Transform fire_position;
    public Transform exp_position;
    public Transform Fire_exp;
    /// <summary>
    /// Shots left, shared by all instances and kept across scene loads because it is static.
    /// Control_Bullets_Num sets it in Start and each shot lowers it by one.
    /// </summary>
    [NonSerialized]
    public static int bullets_count;
    /// <summary>
    /// Shared cooldown flag. A shot clears it and EnableShootFN sets it again, so while it is false
    /// no instance can fire.
    /// </summary>
    [NonSerialized]
    public static bool Shoot_Is_Available = true;
    public AudioClip Shoot_Sound;
    public AudioClip Reload_Sound;
    public string Shoot_Force_Memory;
    /// <summary>
    /// Filled image whose fillAmount is 0.0678 per shot left. For example, 10 shots give 0.678 in
    /// Awake and 0.679 in FixedUpdate.
    /// </summary>
    public Image Missle_Bar;
    public Text Bullets_Num_UiText;
    /// <summary>
    /// Number of times UseBullet may still add a shot. Control_Missles_Using sets it per scene and
    /// Missles_Using_Time_Text shows it.
    /// </summary>
    private int Missles_Using_Time;
    public Text Missles_Using_Time_Text;

    public virtual void Start()
    {
        // Start runs after Awake, so this replaces the count only after Awake has already drawn
        // the bar from the older static value. FixedUpdate then redraws it.
        Control_Bullets_Num();
    }

    public virtual void Awake()
    {
        // Scenes not listed there keep the field's current value, which is 0 on a new component,
        // so UseBullet then adds nothing.
        Control_Missles_Using();
        // The static flag outlives the previous scene's object, so it is set true here instead of
        // waiting on an earlier shot's EnableShootFN.
        Shoot_Is_Available = true;
        Missle_Bar.fillAmount = 0.0678f * bullets_count;

        // Unity's bool conversion of the Text skips the update when no Text is assigned.
        if (Missles_Using_Time_Text)
            Missles_Using_Time_Text.text = string.Empty + Missles_Using_Time;
    }

    public virtual void FixedUpdate()
    {
        // Holding left Ctrl calls ShootFnCtrl on every physics step. Shoot_Is_Available limits it
        // to one shot per cooldown.
        if (Input.GetKey("left ctrl"))
            ShootFnCtrl();

        Bullets_Num_UiText.text = string.Empty + bullets_count;
        // The bar is recomputed from the count on every step, which overrides the 0.0678
        // subtracted during a shot. With 0 shots it still shows 0.001.
        Missle_Bar.fillAmount = 0.0678f * bullets_count + 0.001f;
        // ButtonPressed is only cleared when a shot goes off. A press made during the cooldown
        // therefore keeps ShootFN retrying on each step until it fires.
        if (Manager.ButtonPressed)
            ShootFN();

        // Floors the shared count at 0 after either shot path has run this step.
        BulletNumFN();
    }

    /// <summary>
    /// Moves one use from Missles_Using_Time into the shot count while the count is under 15. For
    /// example, 14 shots and 3 uses become 15 and 2, and a further call changes nothing.
    /// </summary>
    public virtual void UseBullet()
    {
        if (bullets_count < 15 && Missles_Using_Time > 0)
        {
            bullets_count++;
            Missles_Using_Time--;
            Missles_Using_Time_Text.text = string.Empty + Missles_Using_Time;
        }
    }

    /// <summary>
    /// Keyboard fire path. Unlike ShootFN, it also refuses to fire while Time.timeScale is 0.
    /// </summary>
    public virtual void ShootFnCtrl()
    {
        if (bullets_count > 0 && Shoot_Is_Available && !pause.GameIsPaused &&
            Time.timeScale != 0)
        {
            // Needs a legacy Animation component on this object with a clip of this name.
            this.animation.Play("MadfaAnim");
            Instantiate(Fire_exp, exp_position.transform.position,
                Quaternion.identity);
            // The round spawns with identity rotation, so the relative force below acts along
            // world axes. The shot travels along this object's forward at sh_Force, 500 by
            // default.
            var bullet = (GameObject)Instantiate(Bullet, fire_position.transform.position,
                Quaternion.identity);
            bullet.rigidbody.AddRelativeForce(transform.forward * sh_Force);
            // Needs an AudioSource on this object.
            this.audio.PlayOneShot(Shoot_Sound);
            bullets_count--;
            Missle_Bar.fillAmount = Missle_Bar.fillAmount - 0.0678f;
            // Storing the count lets Control_Bullets_Num read it in the next scene. Reading it
            // back returns the value just set.
            PlayerPrefs.SetInt("BulletsNow", bullets_count);
            bullets_count = PlayerPrefs.GetInt("BulletsNow");
            Shoot_Is_Available = false;
            // Also clears any pending on-screen request, so a held-Ctrl shot consumes it as well.
            Manager.ButtonPressed = false;
            // Reload schedules EnableShootFN 2.5 s later, so firing reopens about 2.7 s after this
            // shot.
            Invoke("Reload", 0.2f);
        }
    }

    /// <summary>
    /// Fire path for Manager.ButtonPressed. It takes the same steps as ShootFnCtrl, but spawns the
    /// effect before the animation and has no timeScale check.
    /// </summary>
    public virtual void ShootFN()
    {
        if (bullets_count > 0 && Shoot_Is_Available && !pause.GameIsPaused)
        {
            Instantiate(Fire_exp, exp_position.transform.position,
                Quaternion.identity);
            this.animation.Play("MadfaAnim");
            var bullet = (GameObject)Instantiate(Bullet, fire_position.transform.position,
                Quaternion.identity);
            bullet.rigidbody.AddRelativeForce(transform.forward * sh_Force);
            this.audio.PlayOneShot(Shoot_Sound);
            bullets_count--;
            Missle_Bar.fillAmount = Missle_Bar.fillAmount - 0.0678f;
            PlayerPrefs.SetInt("BulletsNow", bullets_count);
            bullets_count = PlayerPrefs.GetInt("BulletsNow");
            Shoot_Is_Available = false;
            Manager.ButtonPressed = false;
            Invoke("Reload", 0.2f);
        }
    }

    /// <summary>
    /// Needs a Renderer on the fire_position transform.
    /// </summary>
    public virtual void Disablefire_positionRenderer()
    {
        fire_position.renderer.enabled = false;
    }

    /// <summary>
    /// Second link of the cooldown chain that a shot starts. It ends in EnableShootFN.
    /// </summary>
    public virtual void Reload()
    {
        Invoke("EnableShootFN", 2.5f);
    }

    public virtual void EnableShootFN()
    {
        Shoot_Is_Available = true;
    }

    /// <summary>
    /// Raises any negative count to 0 and leaves other counts as they are.
    /// </summary>
    public virtual void BulletNumFN()
    {
        if (bullets_count < 1)
            bullets_count = 0;
    }

    /// <summary>
    /// For each listed mission, the stored "BulletsNow" value is compared with that mission's
    /// threshold. At or below the threshold, the count becomes the mission's fixed value; above it,
    /// and for every unlisted scene, the stored value is used as is. PlayerPrefs.GetInt gives 0 for
    /// a missing key, so a first run gets the mission value. For example, Mission-1 gives 10 with 3
    /// stored and keeps 6 with 6 stored, while Mission-44 with 10 stored gives 7.
    /// </summary>
    public virtual void Control_Bullets_Num()
    {
        if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
            Application.loadedLevelName == "Mission-1")
            bullets_count = 10;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-2")
            bullets_count = 7;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 8 &&
                 Application.loadedLevelName == "Mission-3")
            bullets_count = 8;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 6 &&
                 Application.loadedLevelName == "Mission-4")
            bullets_count = 6;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 9 &&
                 Application.loadedLevelName == "Mission-5")
            bullets_count = 12;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 7 &&
                 Application.loadedLevelName == "Mission-6")
            bullets_count = 10;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 6 &&
                 Application.loadedLevelName == "Mission-7")
            bullets_count = 8;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 12 &&
                 Application.loadedLevelName == "Mission-8")
            bullets_count = 15;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 9 &&
                 Application.loadedLevelName == "Mission-9")
            bullets_count = 13;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 5 &&
                 Application.loadedLevelName == "Mission-10")
            bullets_count = 8;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 6 &&
                 Application.loadedLevelName == "Mission-11")
            bullets_count = 12;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-12")
            bullets_count = 4;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 8 &&
                 Application.loadedLevelName == "Mission-13")
            bullets_count = 10;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 9 &&
                 Application.loadedLevelName == "Mission-14")
            bullets_count = 10;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 14 &&
                 Application.loadedLevelName == "Mission-15")
            bullets_count = 15;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-16")
            bullets_count = 8;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 13 &&
                 Application.loadedLevelName == "Mission-17")
            bullets_count = 15;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 6 &&
                 Application.loadedLevelName == "Mission-18")
            bullets_count = 12;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 15 &&
                 Application.loadedLevelName == "Mission-19")
            bullets_count = 15;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-20")
            bullets_count = 9;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 9 &&
                 Application.loadedLevelName == "Mission-21")
            bullets_count = 9;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 10 &&
                 Application.loadedLevelName == "Mission-22")
            bullets_count = 10;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 15 &&
                 Application.loadedLevelName == "Mission-23")
            bullets_count = 15;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 2 &&
                 Application.loadedLevelName == "Mission-24")
            bullets_count = 3;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 9 &&
                 Application.loadedLevelName == "Mission-25")
            bullets_count = 9;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-26")
            bullets_count = 6;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 10 &&
                 Application.loadedLevelName == "Mission-27")
            bullets_count = 12;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 10 &&
                 Application.loadedLevelName == "Mission-28")
            bullets_count = 12;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 15 &&
                 Application.loadedLevelName == "Mission-29")
            bullets_count = 15;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 6 &&
                 Application.loadedLevelName == "Mission-30")
            bullets_count = 6;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-31")
            bullets_count = 6;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 3 &&
                 Application.loadedLevelName == "Mission-32")
            bullets_count = 4;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 7 &&
                 Application.loadedLevelName == "Mission-33")
            bullets_count = 8;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 12 &&
                 Application.loadedLevelName == "Mission-34")
            bullets_count = 13;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 9 &&
                 Application.loadedLevelName == "Mission-35")
            bullets_count = 10;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 14 &&
                 Application.loadedLevelName == "Mission-36")
            bullets_count = 14;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-37")
            bullets_count = 4;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 7 &&
                 Application.loadedLevelName == "Mission-38")
            bullets_count = 7;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 15 &&
                 Application.loadedLevelName == "Mission-39")
            bullets_count = 15;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 11 &&
                 Application.loadedLevelName == "Mission-40")
            bullets_count = 12;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 4 &&
                 Application.loadedLevelName == "Mission-41")
            bullets_count = 8;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 9 &&
                 Application.loadedLevelName == "Mission-42")
            bullets_count = 10;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 2 &&
                 Application.loadedLevelName == "Mission-43")
            bullets_count = 2;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 12 &&
                 Application.loadedLevelName == "Mission-44")
            bullets_count = 7;
        else if (PlayerPrefs.GetInt("BulletsNow") <= 6 &&
                 Application.loadedLevelName == "Mission-45")
            bullets_count = 4;
        else
            bullets_count = PlayerPrefs.GetInt("BulletsNow");
    }

    /// <summary>
    /// Chooses Missles_Using_Time from the scene name, and names not listed leave it unchanged.
    /// Awake calls this before Start loads the shot count.
    /// </summary>
    public virtual void Control_Missles_Using()
    {
        if (Application.loadedLevelName == "Training")
            Missles_Using_Time = 9;
        else if (Application.loadedLevelName == "Mission-190")
            Missles_Using_Time = 222;
        else if (Application.loadedLevelName == "Mission-1")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-2")
            Missles_Using_Time = 4;
        else if (Application.loadedLevelName == "Mission-3")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-4")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-5")
            Missles_Using_Time = 7;
        else if (Application.loadedLevelName == "Mission-6")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-7")
            Missles_Using_Time = 6;
        else if (Application.loadedLevelName == "Mission-8")
            Missles_Using_Time = 5;
        else if (Application.loadedLevelName == "Mission-9")
            Missles_Using_Time = 6;
        else if (Application.loadedLevelName == "Mission-10")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-11")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-12")
            Missles_Using_Time = 1;
        else if (Application.loadedLevelName == "Mission-13")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-14")
            Missles_Using_Time = 6;
        else if (Application.loadedLevelName == "Mission-15")
            Missles_Using_Time = 4;
        else if (Application.loadedLevelName == "Mission-16")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-17")
            Missles_Using_Time = 7;
        else if (Application.loadedLevelName == "Mission-18")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-19")
            Missles_Using_Time = 6;
        else if (Application.loadedLevelName == "Mission-20")
            Missles_Using_Time = 5;
        else if (Application.loadedLevelName == "Mission-21")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-22")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-23")
            Missles_Using_Time = 7;
        else if (Application.loadedLevelName == "Mission-24")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-25")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-26")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-27")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-28")
            Missles_Using_Time = 4;
        else if (Application.loadedLevelName == "Mission-29")
            Missles_Using_Time = 6;
        else if (Application.loadedLevelName == "Mission-30")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-31")
            Missles_Using_Time = 4;
        else if (Application.loadedLevelName == "Mission-32")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-33")
            Missles_Using_Time = 8;
        else if (Application.loadedLevelName == "Mission-34")
            Missles_Using_Time = 5;
        else if (Application.loadedLevelName == "Mission-35")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-36")
            Missles_Using_Time = 6;
        else if (Application.loadedLevelName == "Mission-37")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-38")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-39")
            Missles_Using_Time = 8;
        else if (Application.loadedLevelName == "Mission-40")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-41")
            Missles_Using_Time = 4;
        else if (Application.loadedLevelName == "Mission-42")
            Missles_Using_Time = 3;
        else if (Application.loadedLevelName == "Mission-43")
            Missles_Using_Time = 2;
        else if (Application.loadedLevelName == "Mission-44")
            Missles_Using_Time = 4;
        else if (Application.loadedLevelName == "Mission-45")
            Missles_Using_Time = 6;
    }
}
