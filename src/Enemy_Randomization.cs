using UnityEngine;

public class Enemy_Randomization : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Random.Range with ints excludes the max, so values fall in 5 to 29; ClipSize is rolled from
        // Clip up, so Clip never starts above it.
        GetComponent<CoverShooter.Gun>().Clip = Random.Range(5, 30);
        GetComponent<CoverShooter.Gun>().ClipSize = Random.Range(GetComponent<CoverShooter.Gun>().Clip, 30);

	}
	
	// Update is called once per frame
	void Update () {

        // Rerolls both whenever the magazine is exactly full, for example after a reload.
        if (GetComponent<CoverShooter.Gun>().Clip == GetComponent<CoverShooter.Gun>().ClipSize)
        {
            GetComponent<CoverShooter.Gun>().Clip = Random.Range(5, 30);
            GetComponent<CoverShooter.Gun>().ClipSize = Random.Range(GetComponent<CoverShooter.Gun>().Clip, 30);

        }

        // Damage is set from difficulty every frame: 0 gives 0.5, 1 gives 2.5, 2 gives 5. Other
        // values leave the previous damage.
        if (MainMenu.Difficultyint == 0)
        {
            GetComponent<CoverShooter.Gun>().Damage = .5f;
        }

        if (MainMenu.Difficultyint == 1)
        {
            GetComponent<CoverShooter.Gun>().Damage = 2.5f;
        }


        if (MainMenu.Difficultyint == 2)
        {
            GetComponent<CoverShooter.Gun>().Damage = 5f;
        }
	}

}
