/*
 * Drives the coral's Animator from inspector fields. Each frame it compares every public setting
 * with a private copy of the value last applied, and pushes only the changed values to the
 * Animator. The two speeds go to float parameters. The disable flag turns the whole Animator off
 * and resets scale and rotation. The scale flag sets the weight of Animator layer 1. Start must
 * fetch the Animator before the first update_state call, because every branch uses it.
 */
using UnityEngine;

namespace Assets._GAME.Scripts.GameFeatures
{
    public class coral_item_control_class : MonoBehaviour
    {
        [Range(0.0f, 1.0f)]
        public float animSpeedRotate = 0.25f;
        public bool b_disabled_all_animations = false;
        public bool b_enabled_scale = true;
        [Range(0.0f, 1.0f)]
        public float animSpeedScale = 0.31f;
        /// <summary>
        /// This starts at -1, which is outside the 0..1 inspector range, so the first update_state
        /// always sends both speeds to the Animator.
        /// </summary>
        private float animSpeedRotate_p = -1.0f;
        private float animSpeedScale_p = -1.0f;
        /// <summary>
        /// These start equal to the public defaults, so at Start neither flag branch runs unless
        /// the inspector values differ, and the Animator keeps its own initial state for them.
        /// </summary>
        private bool b_disabled_all_animations_p = false;
        private bool b_enabled_scale_p = true;
        private Animator spAnim;


        // Use this for initialization
        void Start()
        {
            spAnim = GetComponent<Animator>();
            update_state();
        }

        // Update is called once per frame
        void Update()
        {
            update_state();
        }

        void update_state()
        {
            if (animSpeedRotate_p != animSpeedRotate)
            {
                animSpeedRotate_p = animSpeedRotate;
                spAnim.SetFloat("speed_mult", animSpeedRotate);
            }

            if (animSpeedScale_p != animSpeedScale)
            {
                animSpeedScale_p = animSpeedScale;
                spAnim.SetFloat("speed_scale_mult", animSpeedScale);
            }

            if (b_disabled_all_animations_p != b_disabled_all_animations)
            {
                b_disabled_all_animations_p = b_disabled_all_animations;
                if (b_disabled_all_animations)
                {
                    // Стопаем анимацию, возвращаем кораллу обычные размеры и углы.
                    spAnim.enabled = false;
                    // A disabled Animator leaves its last animated pose in place, so scale and
                    // world rotation are reset here by hand.
                    transform.localScale = Vector3.one;
                    transform.rotation = Quaternion.identity;
                }
                else
                {
                    // Запускаем анимацию.
                    spAnim.enabled = true;
                }
            }

            if (b_enabled_scale_p != b_enabled_scale)
            {
                b_enabled_scale_p = b_enabled_scale;
                if (b_enabled_scale)
                {
                    // Запускаем анимацию увеличения-уменьшения.
                    spAnim.SetLayerWeight(1, 1);
                }
                else
                {
                    // Стопаем анимацию увеличения-уменьшения.
                    spAnim.SetLayerWeight(1, 0);
                }
            }
        }
    }
}
