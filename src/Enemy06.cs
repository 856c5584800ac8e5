/*
 * Moves toward the spinner until it touches a ScreenBounds-tagged trigger. Then it parents its
 * root under the Enemy06Focus-tagged object and switches to creeping toward that focus. Because
 * the root becomes a child, it also follows any movement or rotation of the focus object. Touching
 * a BlackHole-tagged trigger stops both motions and starts a pull-and-shrink onto the spinner,
 * after which the root is destroyed. If the spinner is gone, the enemy explodes instead.
 */
using UnityEngine;

public class Enemy06 : MonoBehaviour {
    private GameObject enemyMain;
    public GameObject enemyActual;
    public GameObject enemyExplodeParticle;
    public GameObject suckedIntoBlackholeParticle;

    public float enemySpeed = .02f;
    private bool enemyMoving = true;
    private GameObject playerSpinner;
    private GameObject focus;
    private bool hitBlackHole;

    private bool orbiting;
    public float orbitShrinkSpeed;


    // Use this for initialization
    void Start()
    {
        playerSpinner = GameObject.FindGameObjectWithTag("PlayerSpinner");
        // Looked up once; every instance uses whichever object this call returns.
        focus = GameObject.FindGameObjectWithTag("Enemy06Focus");
        enemyMain = transform.root.gameObject;

        // Float Range includes both ends; the value is a per-frame step with no deltaTime, so at
        // 60 fps .01 is .6 units per second.
        orbitShrinkSpeed = Random.Range(.0075f, .01f);

    }

    // Update is called once per frame
    void Update()
    {
        if (playerSpinner == null)
        {
            Instantiate(enemyExplodeParticle, gameObject.transform.position, Quaternion.identity);
            AudioManager.Instance.PlayEnemyExplode();
            Destroy(enemyMain);
        }


        if (playerSpinner != null)
        {
            if (enemyMoving == true)
            {
                if (orbiting == true)
                {

                    // Once orbiting is set nothing clears it, so the chase toward the spinner
                    // never resumes.
                    enemyActual.transform.position = Vector3.MoveTowards(enemyActual.transform.position, focus.transform.position, orbitShrinkSpeed);

                }
                else
                {
                    enemyActual.transform.position = Vector3.MoveTowards(enemyActual.transform.position, playerSpinner.transform.position, ((enemySpeed * Time.deltaTime) / 1.25f) * 60f);

                }


            }

            if (hitBlackHole == true)
            {
                if (enemyActual.transform.position != playerSpinner.transform.position)
                {
                    // The shared pull: .005 units per 60 fps frame while scale drops 2.5% per
                    // frame.
                    enemyActual.transform.position = Vector3.MoveTowards(enemyActual.transform.position, playerSpinner.transform.position, .005f * Time.deltaTime * 60f);
                    enemyActual.transform.localScale = new Vector3(enemyActual.transform.localScale.x * .975f, enemyActual.transform.localScale.y * .975f, enemyActual.transform.localScale.z * .975f);

                }
                else
                {
                    // No sound here; the sucked-in sound already played when the trigger was
                    // entered.
                    Instantiate(suckedIntoBlackholeParticle, gameObject.transform.position, Quaternion.identity);
                    hitBlackHole = false;
                    Destroy(enemyMain);
                }
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "BlackHole")
        {
            AudioManager.Instance.PlaySuckedIn();
            enemyMoving = false;
            hitBlackHole = true;
        }

        if (other.gameObject.tag == "ScreenBounds")
        {
            // Reparents the root, not only enemyActual, so the whole enemy follows the focus.
            enemyMain.transform.parent = focus.transform;


            orbiting = true;
        }


    }
}
