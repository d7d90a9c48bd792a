using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A concrete non-generic subclass, so the event type can be instantiated and used as a field type.
/// </summary>
public class EventGameObjectArgument : UnityEvent<GameObject> { }; // событие с одним входящим аргументом - игровой объект

public class physics_ball_control_class : MonoBehaviour
{
    public bool b_dir_vertical; // сингнал движения по вертикали (true- вертикально, false- горизонтально)
    public bool b_dir_up_or_right; // сигнал по направлению

    [HideInInspector]
    public static EventGameObjectArgument EventOnCollission; // событие происходит, когда приходит мяч
    [HideInInspector]
    public static EventGameObjectArgument EventOnEndBounce; // конец отбивания мяча

    public GameObject ObjParticleExplos; // указатель на объект - эффект ( дым )
    public GameObject ObjParticleExplos2; // указатель на объект - эффект ( осколки )
    public GameObject ObjParticleExplos3; // указатель на объект - эффект ( объемный взрыв)
    public GameObject ObjParticleExplos4; // указатель на объект - эффект ( разлетающиеся по кругу искры)
    public GameObject ObjParticleSmoke; // указатель на объект - эффект ( дым )
    public PhysicsMaterial2D P_physics_jumping_mat; // физ. материал для вылетающих шаров
    public PhysicsMaterial2D P_physics_small_jumping_mat; // физ. материал для вылетающих шаров при широком экране

    [HideInInspector]
    public bool b_jump_out_in_progress; // шар улетает за предел поля

    [HideInInspector]
    public En_state_ball state; // статус мяча

    private control_effect_clearit8_class Pcontrol_effect_clearit8_class; // указатель на класс эффектов
    private GameObject ObjParticleTrail; // объект - след

    private const float def_time_bounce=0.5f; // максиму. время отбивания мяча (с)
    private const float def_speed_correction = 0.4f; // скорость выравнивания при большой разнице в координате (posX или posY) между мячом и его целевой позицией
    private const float def_impulse_speed = 13f; // импульс полета и скорость долгой корректировки
    private const float def_force_speed = 8f; // сила при отбивании
    private const float def_speed_alpha_fade = 7f; // скорость исчезновения
    private const float def_get_out_speed = 3f; // импульс вылета за поле

    private Vector3 targetPos_v3; // целевая позиция
    private Rigidbody2D rigBod2d; // физическое тело
    private ParticleSystem PartSystemExplosion; // система частиц взрыва
    private SpriteRenderer spRender; // спрайт
    private Collider2D coll2D; // коллайдер
    private int ignore_layer; // слой "Ignore Raycast"
    private float startBounceTime; // время начала отбивания

    /// <summary>
    /// The static events and list are created by the first instance to wake. They persist and keep
    /// their listeners across instances, so StopAllBounces needs at least one ball to have woken.
    /// </summary>
    private void Awake()
    {
        if (EventOnCollission == null)
        {
            EventOnCollission = new EventGameObjectArgument();
        }
        if (EventOnEndBounce == null)
        {
            EventOnEndBounce = new EventGameObjectArgument();
        }
        if (ListBouncingBalls == null) // список отбивающихся шаров
        {
            ListBouncingBalls = new System.Collections.Generic.List<physics_ball_control_class>();
        }
    }
    void Start()
    {
        rigBod2d = gameObject.GetComponent<Rigidbody2D>();
        spRender = gameObject.GetComponent<SpriteRenderer>();
        ignore_layer = LayerMask.NameToLayer("Ignore Raycast");
        // This is a global physics setting. Repeating it for every ball only sets the same flag
        // again.
        Physics2D.IgnoreLayerCollision(ignore_layer, ignore_layer, true); // игнор коллизии между слоями "Ignore Raycast"
        coll2D = gameObject.GetComponent<Collider2D>();
    }
    void Update()
    {
        switch (state)
        {
            case En_state_ball.init:
                state = En_state_ball.idle;
                break;
            case En_state_ball.idle:
                break;
            case En_state_ball.move:
                break;
            // The force is re-applied on every frame of the bounce, pushing the ball along its
            // travel direction against whatever it hit.
            case En_state_ball.bounce: // отбивается
                // применяем силу
                if (b_dir_vertical == false)
                {
                    if (b_dir_up_or_right == true)
                        rigBod2d.AddForce(Vector2.right * def_force_speed, ForceMode2D.Force);
                    else
                        rigBod2d.AddForce(Vector2.left * def_force_speed, ForceMode2D.Force);

                }
                else
                {
                    if (b_dir_up_or_right == true)
                        rigBod2d.AddForce(Vector2.up * def_force_speed, ForceMode2D.Force);
                    else
                        rigBod2d.AddForce(Vector2.down * def_force_speed, ForceMode2D.Force);
                }
                // проверяем по таймеру завершать ли отбивание
                if ((Time.time - startBounceTime) > def_time_bounce)
                {
                        if (rigBod2d.velocity.magnitude < 0.03f)
                        {
                            // выполняем остановку
                            rigBod2d.bodyType = RigidbodyType2D.Kinematic;
                            rigBod2d.velocity = Vector2.zero;
                            // переводим в состояние корректировки позиции
                            state = En_state_ball.correction;

                            // Removed before the event fires, so a listener that calls
                            // StopAllBounces will not stop this ball a second time.
                            ListBouncingBalls.Remove(this);
                            // возвращаем сортировку спрайта назад
                            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = ("Default");
                            // отправляем событие
                            EventOnEndBounce.Invoke(gameObject);
                        }
                }
                break;
            case En_state_ball.correction: // корректировка относительно координат мишени
                // MoveTowards returns the target exactly once it is within one step, so the
                // equality below does end the state. At 0.4 units/s and 60 fps a step is about
                // 0.0067 units.
                transform.position = Vector3.MoveTowards(transform.position, targetPos_v3, Time.deltaTime*def_speed_correction);
                if (transform.position == targetPos_v3)
                {
                    state = En_state_ball.idle;
                }
                break;
            case En_state_ball.long_correct: // долгая корректировка относительно координат мишени
                // 13 units/s is about 0.22 units per frame at 60 fps. On arrival both events fire
                // together, because this path never passes through bounce.
                transform.position = Vector3.MoveTowards(transform.position, targetPos_v3, Time.deltaTime * def_impulse_speed);
                if (transform.position == targetPos_v3)
                {
                    state = En_state_ball.idle;
                    // возвращаем сортировку спрайта назад
                    gameObject.GetComponent<SpriteRenderer>().sortingLayerName = ("Default");
                    // отправляем событие
                    EventOnCollission.Invoke(gameObject);
                    EventOnEndBounce.Invoke(gameObject);
                }
                break;
            case En_state_ball.wait_explosion:
                break;
            case En_state_ball.explosion: // плавное исчезновение
                Color curColor = spRender.color;
                // At 7 alpha per second a fully opaque sprite fades out in about 0.14 s.
                curColor.a -= def_speed_alpha_fade * Time.deltaTime;
                if (curColor.a <= 0f)
                {
                    curColor.a = 0f;
                    spRender.color = curColor;
                    state = En_state_ball.wait_end_explos;
                }
                else
                {
                    spRender.color = curColor;
                }
                break;
            case En_state_ball.wait_end_explos:
                // ждем конца взрыва и уничтожаем объект
                if ((PartSystemExplosion == null) || (PartSystemExplosion.isPlaying == false))
                {
                    Destroy(this.gameObject);
                }
                break;
        }
    }

    void OnCollisionEnter2D(Collision2D collis)
    {
        // обходим триггеры
        if (collis.collider.isTrigger == true)
            return;

        // если вылетают за поле (для проверки при вылете на небо)
        if (state == En_state_ball.get_out_bounce)
            return;

        // This branch runs before the Ignore Raycast check, so a flying-out ball reacts to its
        // first non-trigger contact of any layer. It switches to Sky, and later contacts are
        // ignored by the get_out_bounce check above.
        if (state == En_state_ball.get_out)
        {
            gameObject.layer = LayerMask.NameToLayer("Sky");
            state = En_state_ball.get_out_bounce;
        }
        else
        { // обычное поведение
            if (collis.gameObject.layer == ignore_layer)
                return; // игнорим
            if ((state == En_state_ball.idle) || (state == En_state_ball.move))
            {
                // если еще летим
                if ((rigBod2d != null) && (rigBod2d.bodyType == RigidbodyType2D.Dynamic))
                {
                    // проверяем не сильно ли мы отлетели от целевой координаты
                    float distance_n;
                    distance_n = Vector3.Distance(transform.position, targetPos_v3);
                    // A contact 0.23 units or more from the target stops the ball and glides it
                    // there at def_impulse_speed. A nearer contact starts the timed bounce
                    // instead.
                    if (distance_n >= 0.23f)
                    {
                        // выполняем остановку и корректируем позицию долго
                        rigBod2d.bodyType = RigidbodyType2D.Kinematic;
                        rigBod2d.velocity = Vector2.zero;
                        state = En_state_ball.long_correct;
                    }
                    else
                    {
                        state = En_state_ball.bounce;  // включаем отбивание
                        ListBouncingBalls.Add(this);

                        startBounceTime = Time.time; // запоминаем время
                        // отправляем событие
                        EventOnCollission.Invoke(gameObject);
                    }
                }
            }
        }
    }

    public void FlyToPosition(bool b_vertical_move, bool b_to_up_or_right_move, Vector3 target_pos_v3) // полет к позиции
    {
        // FlyToPosition may be called before Unity has run Start on a fresh instance, so the
        // cached components are fetched here first.
        if (rigBod2d == null)
            Start();
        
        // перевод из Питоновских скриптов
        rigBod2d.bodyType = RigidbodyType2D.Dynamic;
        b_dir_vertical = b_vertical_move;
        b_dir_up_or_right = b_to_up_or_right_move;
        // Only the travel axis is left free, so collisions cannot push the ball sideways off its
        // line.
        if (b_dir_vertical == true)
        {
            rigBod2d.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        }
        else
        {
            rigBod2d.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        }

        if (spRender == null)
            spRender = gameObject.GetComponent<SpriteRenderer>();

        targetPos_v3 = target_pos_v3;

        if (b_dir_vertical == false)
        {
            if (b_dir_up_or_right == true)
                rigBod2d.AddForce(Vector2.right * def_impulse_speed, ForceMode2D.Impulse);
            else
                rigBod2d.AddForce(Vector2.left * def_impulse_speed, ForceMode2D.Impulse);
        }
        else
        {
            if (b_dir_up_or_right == true)
                rigBod2d.AddForce(Vector2.up * def_impulse_speed, ForceMode2D.Impulse);
            else
                rigBod2d.AddForce(Vector2.down * def_impulse_speed, ForceMode2D.Impulse);
        }

        // OnCollisionEnter2D reacts only in idle or move with a Dynamic body, so this state arms
        // the contact handling.
        state = En_state_ball.move;
    }

    // функция запуска следа
    void ActivateTrail()
    {
        if (Pcontrol_effect_clearit8_class == null)
            Pcontrol_effect_clearit8_class = ManagerGlobaLFunc.ObjEffectClearItDigTheGr.GetComponent<control_effect_clearit8_class>();

        ObjParticleTrail = Pcontrol_effect_clearit8_class.ActivateTrailOfElement(gameObject);
    }

    // управление взрывом
    public void ExploseElement()
    {
        if (Pcontrol_effect_clearit8_class == null)
            Pcontrol_effect_clearit8_class = ManagerGlobaLFunc.ObjEffectClearItDigTheGr.GetComponent<control_effect_clearit8_class>();
        Pcontrol_effect_clearit8_class.ActivateElementExplosion2(transform.position);

        // Destroy takes effect at the end of the frame, so the trail cleanup below still runs.
        Destroy(gameObject);
        if (ObjParticleTrail != null)
        {
            // если остался - то уничтожаем
            Destroy(ObjParticleTrail);
        }
    }

    public void JumpOutFromFieldAndDie(int param_i)
    {
        // The guard keeps repeated calls from adding a second impulse and scheduling a second
        // ExploseElement.
        if (b_jump_out_in_progress == false)
        {
            // включаем флаг
            b_jump_out_in_progress = true;

            gameObject.layer = LayerMask.NameToLayer("TransparentFX");

            // Ставим Z = 100 чтобы фон поля не засвечивал при wideScreen
            Vector3 pos_cur_v3;
            pos_cur_v3 = transform.position;
            pos_cur_v3.z = 100;
            transform.position = pos_cur_v3;

            if (rigBod2d == null)
                Start();
            // переводим в динамический
            rigBod2d.bodyType = RigidbodyType2D.Dynamic;
            if (ManagerGlobaLFunc.WideScreenMode==true)
            {
                // передаем материал - можно улетать за щит
                coll2D.sharedMaterial = P_physics_jumping_mat;
                rigBod2d.sharedMaterial = P_physics_jumping_mat;
            }
            else
            {
                // одинарный материал - щит держит
                coll2D.sharedMaterial = P_physics_small_jumping_mat;
                rigBod2d.sharedMaterial = P_physics_small_jumping_mat;
            }

            // поднимаем слой
            spRender.sortingOrder = 1;

            // обнуляем скорость, чтобы не влл по инерции обратно
            rigBod2d.velocity = Vector2.zero;
            // гравитация
            rigBod2d.gravityScale = 1.0f;
            // снимаем ограничения с движения
            rigBod2d.constraints = RigidbodyConstraints2D.None;

            // параметры: 1-senter_1;2-senter_2;3-corner_1;4-corner_2
            switch (param_i)
            {
                // Each impulse is 3 along a unit diagonal, about 2.12 on each axis. Cases 1 and 2
                // aim up or down toward x = 0, and case 3 goes up-right. Any other value gives no
                // impulse, and the ball just falls under gravity.
                case 1: // почти из центра
                    Vector2 normal2D;
                    if (transform.position.x >= 0f)
                    {
                        normal2D = new Vector2(-1f, 1f).normalized;
                        rigBod2d.AddForce(normal2D * def_get_out_speed, ForceMode2D.Impulse);
                    }
                    else// < 0
                    {
                        normal2D = new Vector2(1f, 1f).normalized;
                        rigBod2d.AddForce(normal2D * def_get_out_speed, ForceMode2D.Impulse);
                    }
                    break;
                case 2:
                    if (transform.position.x >= 0f)
                    {
                        normal2D = new Vector2(-1f, -1f).normalized;
                        rigBod2d.AddForce(normal2D * def_get_out_speed, ForceMode2D.Impulse);
                    }
                    else// < 0
                    {
                        normal2D = new Vector2(1f, -1f).normalized;
                        rigBod2d.AddForce(normal2D * def_get_out_speed, ForceMode2D.Impulse);
                    }
                    break;
                case 3: // в углу
                    normal2D = new Vector2(1f, 1f).normalized;
                    rigBod2d.AddForce(normal2D * def_get_out_speed, ForceMode2D.Impulse);
                    break;
                case 4:
                    normal2D = new Vector2(-1f, 1f).normalized;
                    rigBod2d.AddForce(normal2D * def_get_out_speed, ForceMode2D.Impulse);
                    break;
            }
            // отправляем в состояние улетания
            state = En_state_ball.get_out;

            ActivateTrail();

            // The method is called by name string after 3 s. Renaming ExploseElement silently
            // stops the delayed explosion.
            Invoke("ExploseElement", 3f); // задержка взрыва
        }
    }

    /// <summary>
    /// Shared by every ball and holds those currently in the bounce state. A ball is added only on
    /// the idle/move to bounce transition and removed when it leaves bounce, so an entry never
    /// appears twice.
    /// </summary>
    private static System.Collections.Generic.List<physics_ball_control_class> ListBouncingBalls; // список отбивающихся шаров

    // ф-я очистки списка шаров, которые отбиваются и перевода их в статус корректировки и удаляения из списка
    public static void StopAllBounces()
    {
        // вытаскиваем за 0-й эл-т при том, что живой список уменьшается при перемещениях
        while (ListBouncingBalls.Count != 0) // цикл
        {
            physics_ball_control_class ScriptBouncing = ListBouncingBalls[0];

            if (ScriptBouncing==null)
            {
                ListBouncingBalls.Remove(ScriptBouncing); // убираем
                continue;
            }
            GameObject ObjBouncing = ScriptBouncing.gameObject;
            // выполняем остановку
            Rigidbody2D rigBod2d = ObjBouncing.GetComponent<Rigidbody2D>();
            rigBod2d.bodyType = RigidbodyType2D.Kinematic;
            rigBod2d.velocity = Vector2.zero;
            // переводим в состояние корректировки позиции
            ScriptBouncing.state = En_state_ball.correction;

            ListBouncingBalls.Remove(ScriptBouncing);
            // возвращаем сортировку спрайта назад
            ObjBouncing.GetComponent<SpriteRenderer>().sortingLayerName = ("Default");
            // отправляем событие
            EventOnEndBounce.Invoke(ObjBouncing);
        }
    }

    // состояния мяча
    public enum En_state_ball 
    {
        /// <summary>
        /// The first Update turns init into idle.
        /// </summary>
        init,
        idle,
        move,
        bounce, // бум-бум - отбивание (с помощью силы force определенное время)
        correction, // перепозиционирование
        long_correct, // долгая корректировка
        wait_explosion, // ждем бомбы
        explosion, // взрыв
        wait_end_explos, // дождались - можем уничтожать шар
        get_out, // улетает за пределы поля
        get_out_bounce, // улетает за пределы поля и попадает на небо
    }
}
