/*
 * Shadow-icon component that registers itself with ManagerHog on Awake. In Start it adds a trigger
 * collider and a weightless, gravity-free Rigidbody2D, and it loads an Animator controller if none
 * exists. When the particle named "particle_" plus its name hits it, it plays its scale trigger
 * and asks hog_shadow.ReNewLastFindedObj to shift the list. isMoving and newpositionV3 expose its
 * slide target to FlyToHogTable.
 */
using System.Collections;
using UnityEngine;

public class hog_shadow_ontable_class : MonoBehaviour
{
    PolygonCollider2D boxCol2d;
    Rigidbody2D rigBody2d;

    Animator compAnim;

    public bool isMoving;

    public Vector3 newpositionV3;
    const float speed_move = 0.21f;
    float startTimeMove;


	private void Awake()
	{
        ManagerHog.RegisterAsShadowHogObject(gameObject);
	}
	private void Start()
    {
        boxCol2d = gameObject.AddComponent<PolygonCollider2D>();
        boxCol2d.isTrigger = true;

        rigBody2d = gameObject.GetComponent<Rigidbody2D>();
        if (rigBody2d == null)
            rigBody2d = gameObject.AddComponent<Rigidbody2D>();
        rigBody2d.mass = 0;
        rigBody2d.gravityScale = 0;
        rigBody2d.angularDrag = 0;

        compAnim = gameObject.GetComponent<Animator>();
        if (compAnim == null)
        {
            compAnim = gameObject.AddComponent<Animator>();
            RuntimeAnimatorController runtimeController = Resources.Load("Images/Interface/Animation/l07_hog_krab_shadow", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            compAnim.runtimeAnimatorController = runtimeController;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // если летящая иконка прилетела на затенённый объект
        if (other.gameObject.name == "particle_" + gameObject.name)
        {
            // выключим коллайдер на летящий объект, чтобы больше не срабатывал
            other.gameObject.GetComponent<Collider2D>().enabled = false;
            compAnim.SetTrigger("F_start_scale");

            // сообщим классу объекта что он должен проделать всё тоже самое что и при щелчке по нему
            hog_shadow cmpHog = (hog_shadow)ManagerHog.GetHogReference(EnHogType.classic, null);
            cmpHog.ReNewLastFindedObj(gameObject);
        }
    }

    void OnScaleDecrease()
    {
        // выключим запущенную анимацию передвижения на новое освободившееся место
        StopCoroutine(MoveToNewPositionProcess());
        gameObject.SetActive(false);
    }

    public void StartMoveToNewPosition(float newposX)
    {
        newpositionV3 = transform.position;
        newpositionV3.x = newposX;

        // A call made while already moving only changes the target, and the running coroutine
        // follows it.
        if (!isMoving)
        {
            isMoving = true;
            startTimeMove = Time.time;
            StartCoroutine(MoveToNewPositionProcess());
        }
    }

    IEnumerator MoveToNewPositionProcess()
    {
        while (true)
        {

            float deltaTime = Time.time - startTimeMove;
            // The step per frame grows with elapsed time; for example, after 2 seconds it moves up
            // to 0.42 units per frame.
            transform.position = Vector3.MoveTowards(transform.position, newpositionV3, deltaTime * speed_move);

            // Only x is compared, and movement stops once x reaches the target.
            if (Mathf.Approximately(transform.position.x, newpositionV3.x))
            {
                isMoving = false;
                break;
            }
            yield return null;
        }
    }
}
