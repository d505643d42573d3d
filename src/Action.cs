/*
 * Flies this object toward a part of the enemy in slow motion while the main camera is switched
 * off. FixedUpdate moves and aims it, eases time back to normal speed and detaches the Back and
 * Center pieces at set times. A trigger on a head-tagged collider deals 1000 damage, spawns Blood
 * and restores the main camera; Update does the same restore once Enemy is gone. headshot is
 * static, so other scripts can read it.
 */
using UnityEngine;
using UnityEngine.UI;
public class Action : MonoBehaviour
{
    public GameObject MainCamera;
    public GameObject ActionCamera;
    public GameObject Enemy;
    public GameObject Blood;
    public GameObject Back;
    public GameObject Center;
    float timer;
    public static bool headshot;
    void Start()
    {
        timer = 0;
        MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        MainCamera.SetActive(false);
        // Retargets Enemy to child index 2 of the crosshair's enemy, so that enemy needs at least
        // three children.
        Enemy = MainCamera.GetComponent<CrosshairChanger>().Enemy.transform.GetChild(2).gameObject;
        // Starts at slow motion; each physics step raises the scale by deltaTime over five, up to 1.
        Time.timeScale = 0.15f;
        headshot = false;
    }
    void FixedUpdate()
    {
        timer += Time.deltaTime;
        gameObject.transform.position = Vector3.MoveTowards(transform.position, Enemy.transform.position, Time.deltaTime * 30);
        gameObject.transform.LookAt(Enemy.transform.position);
        Time.timeScale = Mathf.Min(Time.timeScale + Time.deltaTime / 5f, 1f);
        // The parent check makes each detach happen once: Back gains physics at 0.1 s of timer,
        // Center at 0.3 s.
        if (timer >= 0.1f && Back.transform.parent != null)
        {
            Back.AddComponent<Rigidbody>();
            Back.AddComponent<BoxCollider>();
            Back.transform.parent = null;
        }
        if (timer >= 0.3 && Center.transform.parent != null)
        {
            Center.AddComponent<Rigidbody>();
            Center.AddComponent<BoxCollider>();
            Center.transform.parent = null;
        }
    }
    void Update()
    {
        if (Enemy == null)
        {
            Destroy(gameObject);
            MainCamera.SetActive(true);
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == ("head"))
        {
            headshot = true;
            Enemy.transform.parent.GetComponent<CoverShooter.CharacterHealth>().Deal(1000);
            Instantiate(Blood,gameObject.transform.position,gameObject.transform.rotation);
            Destroy(gameObject);
            MainCamera.SetActive(true);
        }
    }
}
