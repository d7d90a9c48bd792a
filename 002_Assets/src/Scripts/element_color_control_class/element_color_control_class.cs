/*
 * Recolours three explosion particle effects to match an element's colour, and can also swap the
 * element's sprite. SetColorElement picks a fixed palette for the given enum value and stores it
 * in nine private colour fields. It then calls ChangeColor, which writes those fields into the
 * start colour of each effect's particle systems and their children. The colour fields are the
 * only link between the two methods, so ChangeColor works on whatever palette was assigned last.
 * The second effect needs at least three child particle systems and the third at least two.
 */
using UnityEngine;

public class element_color_control_class : MonoBehaviour {

    public enum En_color_elem
    {
        green,
        yellow,
        orange,
        red,
        blue,
        pink,
        purple
    }

    public GameObject ObjParticleExplos;
    public GameObject ObjParticleExplos2;
    public GameObject ObjParticleExplos3;
    /// <summary>
    /// These fields hold the current palette: one colour for the first effect, two for the second
    /// and six for the third. Each is overwritten on every SetColorElement call that matches a
    /// case.
    /// </summary>
    private Color colorExplos1;
    private Color colorExplos2_1;
    private Color colorExplos2_2;
    private Color colorExplos3_1;
    private Color colorExplos3_2;
    private Color colorExplos3_3;
    private Color colorExplos3_4;
    private Color colorExplos3_5;
    private Color colorExplos3_6;

    /// <summary>
    /// Sprite renderer on the same object, whose sprite SetColorElement replaces.
    /// </summary>
    private SpriteRenderer spRend;

    // Use this for initialization
    void Start () {
        spRend = GetComponent<SpriteRenderer>();
	}

    // Use for changing particle system color
    private void ChangeColor()
    {
        // One MainModule variable is reused for every system. Assigning startColor through a
        // MainModule changes the particle system it was taken from, so no write-back is needed.
        ParticleSystem.MainModule mainColor;
        // GetComponent runs on every call. If any of these objects or children has no
        // ParticleSystem, the method stops partway, after the earlier systems have already been
        // recoloured.
        ParticleSystem partSys1 = ObjParticleExplos.GetComponent<ParticleSystem>();
        ParticleSystem partSys2 = ObjParticleExplos2.GetComponent<ParticleSystem>();
        ParticleSystem partSys3;

        // The first effect's root gets a single flat colour, and its children are not touched.
        partSys1.startColor = colorExplos1;



        partSys2.startColor = colorExplos2_1;
        ParticleSystem childPartSys21 = ObjParticleExplos2.transform.GetChild(0).GetComponent<ParticleSystem>();
        mainColor = childPartSys21.main;
        // Child 0 gets a two-colour random start colour between colorExplos2_1 and colorExplos2_2.
        // Child 1 below uses the same pair in reverse order.
        mainColor.startColor = new ParticleSystem.MinMaxGradient(colorExplos2_1, colorExplos2_2) { mode = ParticleSystemGradientMode.TwoColors };

        ParticleSystem childPartSys22 = ObjParticleExplos2.transform.GetChild(1).GetComponent<ParticleSystem>();
        mainColor = childPartSys22.main;
        mainColor.startColor = new ParticleSystem.MinMaxGradient(colorExplos2_2, colorExplos2_1) { mode = ParticleSystemGradientMode.TwoColors };

        ParticleSystem childPartSys23 = ObjParticleExplos2.transform.GetChild(2).GetComponent<ParticleSystem>();
        mainColor = childPartSys23.main;
        // Alpha is set to 0.5 only after children 0 and 1 have been assigned, so only child 2 gets
        // the translucent pair. The change stays in the fields, but every SetColorElement case
        // rebuilds them before calling here, so it does not build up across calls.
        colorExplos2_1.a = 0.5f;
        colorExplos2_2.a = 0.5f;
        mainColor.startColor = new ParticleSystem.MinMaxGradient(colorExplos2_2, colorExplos2_1) { mode = ParticleSystemGradientMode.TwoColors };



        partSys3 = ObjParticleExplos3.GetComponent<ParticleSystem>();
        mainColor = partSys3.main;
        // The third effect's root and its first two children each get their own two-colour pair,
        // which together use all six colorExplos3 fields.
        mainColor.startColor = new ParticleSystem.MinMaxGradient(colorExplos3_1, colorExplos3_2) { mode = ParticleSystemGradientMode.TwoColors };

        ParticleSystem childPartSys31 = ObjParticleExplos3.transform.GetChild(0).GetComponent<ParticleSystem>();
        mainColor = childPartSys31.main;
        mainColor.startColor = new ParticleSystem.MinMaxGradient(colorExplos3_3, colorExplos3_4) { mode = ParticleSystemGradientMode.TwoColors };

        ParticleSystem childPartSys32 = ObjParticleExplos3.transform.GetChild(1).GetComponent<ParticleSystem>();
        mainColor = childPartSys32.main;
        mainColor.startColor = new ParticleSystem.MinMaxGradient(colorExplos3_5, colorExplos3_6) { mode = ParticleSystemGradientMode.TwoColors };
    }

    // Use for setup start element color.
    public void SetColorElement(En_color_elem colorElem, Sprite SpriteElement)
    {
        // If SpriteElement isn't null, then we change the sprite that is showed on the game scene.
        // Because one element sprite can have different colors.
        if (SpriteElement != null)
        {
            // spRend is still null if this runs before Start on a newly created object, so the
            // renderer is fetched here on demand. A null SpriteElement skips this and keeps the
            // current sprite.
            if (spRend == null)
            {
                spRend = GetComponent<SpriteRenderer>();
            }
            spRend.sprite = SpriteElement;
        }

        // Then we must change the color of small explosion particles.
        switch (colorElem)
        {
            // Each case fills all nine colour fields and then calls ChangeColor. Channels are
            // written as byte/255 to map 0-255 values into Unity's 0-1 range; for example,
            // 202f/255f is about 0.792. Colours built with three arguments get alpha 1.
            case En_color_elem.green:
                // Most explos
                colorExplos1 = new Color(0f, 1f, 0f, 61f / 255f);
                // Sparkles
                colorExplos2_1 = new Color(35f / 255f, 202f / 255f, 61f / 255f);
                colorExplos2_2 = new Color(40f / 255f, 1f, 73f / 255f);
                // Glows
                colorExplos3_1 = new Color(76f / 255f, 204f / 255f, 68f / 255f);
                colorExplos3_2 = new Color(49f / 255f, 159f / 255f, 75f / 255f);
                // The glow children's colours carry alpha 0.5, while the root glow pair stays
                // opaque.
                colorExplos3_3 = new Color(57f / 255f, 115f / 255f, 31f / 255f, 0.5f);
                colorExplos3_4 = new Color(30f / 255f, 101f / 255f, 0f, 0.5f);
                colorExplos3_5 = new Color(116f / 255f, 246f / 255f, 60f / 255f, 0.5f);
                colorExplos3_6 = new Color(98f / 255f, 224f / 255f, 46f / 255f, 0.5f);

                ChangeColor();
                break;
            case En_color_elem.yellow:
                // Most explos
                colorExplos1 = new Color(1f, 1f, 0, 61f / 255f);
                // Sparkles
                colorExplos2_1 = new Color(202f / 255f, 180f / 255f, 35f / 255f);
                colorExplos2_2 = new Color(1f, 233f / 255f, 0);
                // Glows
                colorExplos3_1 = new Color(236f / 255f, 243f / 255f, 33f / 255f);
                colorExplos3_2 = new Color(214f / 255f, 207f / 255f, 11f / 255f);
                colorExplos3_3 = new Color(190f / 255f, 185f / 255f, 10f / 255f, 0.5f);
                colorExplos3_4 = new Color(164f / 255f, 156f / 255f, 8f / 255f, 0.5f);
                colorExplos3_5 = new Color(1f, 1f, 71f / 255f, 0.5f);
                colorExplos3_6 = new Color(236f / 255f, 233f / 255f, 46f / 255f, 0.5f);

                ChangeColor();
                break;
            case En_color_elem.blue:
                // Most explos
                colorExplos1 = new Color(0f, 76f / 255f, 1f, 61.0f / 255f);
                // Sparkles
                colorExplos2_1 = new Color(52f / 255f, 89f / 255f, 207f / 255f);
                colorExplos2_2 = new Color(9f / 255f, 137f / 255f, 1f);
                // Glows
                colorExplos3_1 = new Color(89f / 255f, 167f / 255f, 236f / 255f);
                colorExplos3_2 = new Color(11f / 255f, 114f / 255f, 214f / 255f);
                colorExplos3_3 = new Color(10f / 255f, 118f / 255f, 190f / 255f, 0.5f);
                colorExplos3_4 = new Color(9f / 255f, 56f / 255f, 164f / 255f, 0.5f);
                colorExplos3_5 = new Color(72f / 255f, 169f / 255f, 1f, 0.5f);
                colorExplos3_6 = new Color(46f / 255f, 131f / 255f, 236f / 255f, 0.5f);

                ChangeColor();
                break;
            case En_color_elem.red:
                // Most explos
                colorExplos1 = new Color(1f, 0f, 0f, 61f / 255f);
                // Sparkles
                colorExplos2_1 = new Color(207f / 255f, 52f / 255f, 60f / 255f);
                colorExplos2_2 = new Color(248f / 255f, 35f / 255f, 22f / 255f);
                // Glows
                colorExplos3_1 = new Color(236f / 255f, 91f / 255f, 88f / 255f);
                colorExplos3_2 = new Color(214f / 255f, 24f / 255f, 11f / 255f);
                colorExplos3_3 = new Color(190f / 255f, 17f / 255f, 10f / 255f, 0.5f);
                colorExplos3_4 = new Color(164f / 255f, 23f / 255f, 9f / 255f, 0.5f);
                colorExplos3_5 = new Color(1f, 75f / 255f, 72f / 255f, 0.5f);
                colorExplos3_6 = new Color(236f / 255f, 48f / 255f, 46f / 255f, 0.5f);

                ChangeColor();
                break;
            case En_color_elem.purple:
                // Most explos
                colorExplos1 = new Color(209f / 255f, 0f, 1f, 61f / 255f);
                // Sparkles
                colorExplos2_1 = new Color(123f / 255f, 38f / 255f, 157f / 255f);
                colorExplos2_2 = new Color(173f / 255f, 93f / 255f, 222f / 255f);
                // Glows
                colorExplos3_1 = new Color(200f / 255f, 89f / 255f, 236f / 255f);
                colorExplos3_2 = new Color(149f / 255f, 11f / 255f, 214f / 255f);
                colorExplos3_3 = new Color(176f / 255f, 51f / 255f, 238f / 255f, 0.5f);
                colorExplos3_4 = new Color(121f / 255f, 2f / 255f, 202f / 255f, 0.5f);
                colorExplos3_5 = new Color(225f / 255f, 72f / 255f, 1f, 0.5f);
                colorExplos3_6 = new Color(192f / 255f, 46f / 255f, 236f / 255f, 0.5f);

                ChangeColor();
                break;
            case En_color_elem.pink:
                // Most explos
                colorExplos1 = new Color(1f, 90f / 255f, 1f, 61f / 255f);
                // Sparkles
                colorExplos2_1 = new Color(251f / 255f, 58f / 255f, 245f / 255f);
                colorExplos2_2 = new Color(1f, 136f / 255f, 246f / 255f);
                // Glows
                colorExplos3_1 = new Color(253f / 255f, 143f / 255f, 229f / 255f);
                colorExplos3_2 = new Color(248f / 255f, 93f / 255f, 232f / 255f);
                colorExplos3_3 = new Color(248f / 255f, 74f / 255f, 195f / 255f, 0.5f);
                colorExplos3_4 = new Color(239f / 255f, 4f / 255f, 193f / 255f, 0.5f);
                colorExplos3_5 = new Color(1f, 108f / 255f, 215f / 255f, 0.5f);
                colorExplos3_6 = new Color(248f / 255f, 72f / 255f, 185f / 255f, 0.5f);

                ChangeColor();
                break;
            case En_color_elem.orange:
                // Most explos
                colorExplos1 = new Color(215f / 255f, 81f / 255f, 32f / 255f, 61f / 255f);
                // Sparkles
                colorExplos2_1 = new Color(215f / 255f, 81f / 255f, 32f / 255f, 61f / 255f);
                colorExplos2_2 = new Color(1f, 116f / 255f, 76f / 255f);
                // Glows
                colorExplos3_1 = new Color(0.9254902f, 0.52156866f, 0.34509805f);
                // The orange glows are given directly as 0-1 floats instead of byte/255 fractions.
                // Color takes the same range either way.
                colorExplos3_2 = new Color(0.8392157f, 0.41960785f, 0.043137256f);
                colorExplos3_3 = new Color(0.9372549f, 0.46666667f, 0.2f, 0.5f);
                colorExplos3_4 = new Color(0.79607844f, 0.3647059f, 0.003921569f, 0.5f);
                colorExplos3_5 = new Color(1f, 0.57254905f, 0.28235295f, 0.5f);
                colorExplos3_6 = new Color(0.9254902f, 0.4117647f, 0.18039216f, 0.5f);

                ChangeColor();
                break;
            // All seven enum members have cases, so this branch is reached only through a cast
            // value. It changes neither the colours nor the particles, although the sprite may
            // already have been swapped above.
            default:
                break;
        }
    }
}
