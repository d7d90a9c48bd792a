/*
 * Runs a card-doubling round: the window falls in as a physics body, and the player picks one of
 * four face-down cards against an open dealer card. The stake then doubles, is lost, or is dealt
 * again. GenerateResultAndDealerCard rolls the outcome before the pick, and OnCardClickMouse then
 * draws cards to fit it, using BufBusyCard so no card shows twice. DelayedDoubleGameProcess plays
 * the result out over timed waits and either deals again or calls CloseDoubleGame, whose fade and
 * reset Update carries out across two flags.
 */
using System;
using System.Collections;
using UnityEngine;

public class double_game_set_class : MonoBehaviour
{
    /// <summary>
    /// Outcome fixed for the current deal before the player picks: loose means the picked card
    /// comes out lower than the dealer's, win higher, retake equal.
    /// </summary>
    private enum En_double_result
    {
        loose,
        win,
        retake
    }

    /// <summary>
    /// Camera that ConvertOrthoWorldToPerspCoord casts its ray from; Camera.main supplies the
    /// screen point it is cast through.
    /// </summary>
    public Camera CamParticle;
    public GameObject PValue_in_moneyObj;
    public GameObject PValue_double_moneyObj;
    public GameObject PValue_step_moneyObj;
    public GameObject ObjDealerCard;
    public GameObject ObjPlayerCard1;
    public GameObject ObjPlayerCard2;
    public GameObject ObjPlayerCard3;
    public GameObject ObjPlayerCard4;
    public GameObject ObjBtnTake;
    public GameObject ObjPersAnim;
    public GameObject ObjTextDoubleResult;
    /// <summary>
    /// Colliders that the window's box collider is set to pass through while it falls in after
    /// OpenDoubleGame.
    /// </summary>
    public BoxCollider2D collPhyMiddleBoundAskDouble;
    public BoxCollider2D collPhyBottomBoundAskDouble;
    /// <summary>
    /// Particle object cloned at both bottom corners of the window when it lands; the template's z
    /// sets the depth of the clones.
    /// </summary>
    public GameObject particObjTemplate;

    /// <summary>
    /// Face-down sprite put on all four player cards at every deal.
    /// </summary>
    public Sprite SpriteRubashka;
    /// <summary>
    /// One array per suit; Start copies the first 13 entries of each into BufSpriteCardsTemplate,
    /// so each must hold at least 13 sprites.
    /// </summary>
    public Sprite[] BufSpriteCards1;
    public Sprite[] BufSpriteCards2;
    public Sprite[] BufSpriteCards3;
    public Sprite[] BufSpriteCards4;
    /// <summary>
    /// Indexed [suit, value] with suit 0..3 and value 0..12; every card comparison here treats a
    /// higher value index as the higher card.
    /// </summary>
    private Sprite[,] BufSpriteCardsTemplate;

    private const int def_max_card_value = 13;
    private const int def_max_card_suit = 4;

    /// <summary>
    /// Length of the closing fade in seconds; Update divides the elapsed time by it.
    /// </summary>
    private const float def_time_close = 0.5f;

    /// <summary>
    /// Steps per session; a win at this step is paid out instead of being followed by another deal.
    /// </summary>
    private const int def_max_double_step = 5;
    /// <summary>
    /// Position the window is moved back to after closing, so it can fall in again on the next
    /// opening.
    /// </summary>
    private Vector3 init_pos_v3 = new Vector3(0f, 7.5f, 50f);
    private SpriteRenderer[] BufSpRendChildren;
    private TextMesh[] BufTextMeshChildren;
    /// <summary>
    /// b_closing is set while Update fades the window, and b_init_after_closing for the single
    /// frame after the fade when Update restores and hides it; CloseDoubleGame ignores calls while
    /// either is set.
    /// </summary>
    private bool b_closing;
    private bool b_init_after_closing;
    /// <summary>
    /// Lets OnCollisionEnter2D react only to the first landing per opening; Update clears it during
    /// the reset.
    /// </summary>
    private bool b_collis_activated;
    private GameObject objParticleClone1;
    private GameObject objParticleClone2;
    private SpriteRenderer SpRendDealerCard;
    private SpriteRenderer SprendPlayerCard1;
    private SpriteRenderer SprendPlayerCard2;
    private SpriteRenderer SprendPlayerCard3;
    private SpriteRenderer SprendPlayerCard4;
    /// <summary>
    /// Reused by ConvertOrthoWorldToPerspCoord, which sets its normal and position on every call.
    /// </summary>
    private Plane PPlaneEff;
    /// <summary>
    /// Current doubling step shown on screen: 1 on opening, raised after each win below
    /// def_max_double_step, unchanged by a retake.
    /// </summary>
    private int step;
    /// <summary>
    /// Time.time at which closing began; Update measures the fade from it.
    /// </summary>
    private float startTime;
    En_double_result double_result;
    /// <summary>
    /// Dealer card as [suit, value] indices into BufSpriteCardsTemplate; the player cards are drawn
    /// relative to value_dealer_card.
    /// </summary>
    int suit_dealer_card;
    int value_dealer_card;
    /// <summary>
    /// Marks the [suit, value] pairs already shown in the current deal so FilledOtherPlayerCards
    /// never repeats a card; cleared on every click.
    /// </summary>
    private bool[,] BufBusyCard;

    private TextMesh PValue_win_TextMesh;
    private TextMesh PValue_double_moneyTextMesh;
    private TextMesh PValue_step_moneyTextMesh;

    private string c_you_lose;
    private string c_you_win;

    private ManagerGlobaLFunc PMClobalFunc;
    text_double_result_class Ptext_double_result_class;

    private Rigidbody2D rigBod2d;
    private Animator SpAnimPers;

    private BoxCollider2D boxColl2d;
    /// <summary>
    /// Bounds of the window's own sprite, taken once in Start; only its extents and size are used,
    /// as offsets from the current position.
    /// </summary>
    private Bounds bounds_bg_sprite;

    #region Init
    // Use this for initialization
    void Start ()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // The listener stays registered for the object's lifetime and closes the window once the
        // payout started at the final step has finished flowing.
        ManagerMoneyControl.EventEndFlowMoney.AddListener(OnEndFlowWinDouble);

        // The four suit arrays go into one [suit, value] table so a card can be looked up by two
        // random indices.
        BufSpriteCardsTemplate = new Sprite[def_max_card_suit, def_max_card_value];

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[0, i] = BufSpriteCards1[i];
        }

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[1, i] = BufSpriteCards2[i];
        }

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[2, i] = BufSpriteCards3[i];
        }

        for (int i = 0; i < def_max_card_value; i++)
        {
            BufSpriteCardsTemplate[3, i] = BufSpriteCards4[i];
        }

        PValue_win_TextMesh = PValue_in_moneyObj.GetComponent<TextMesh>();
        PValue_double_moneyTextMesh = PValue_double_moneyObj.GetComponent<TextMesh>();
        PValue_step_moneyTextMesh = PValue_step_moneyObj.GetComponent<TextMesh>();

        // The win and lose captions stay empty strings when the XML read fails.
        c_you_win = string.Empty;
        c_you_lose= string.Empty;

        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "you_win_double");
        if (xml_processing.GetLastXmlOperState())
        {
            c_you_win = xml_processing.GetXmlAttrValue("text");
        }

        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "you_lose_double");
        if (xml_processing.GetLastXmlOperState())
        {
            c_you_lose = xml_processing.GetXmlAttrValue("text");
        }

        double_result = En_double_result.loose;

        BufBusyCard = new bool[def_max_card_suit, def_max_card_value];
        for (int i = 0; i < def_max_card_suit; i++)
        {
            for (int j = 0; j < def_max_card_value; j++ )
            {
                BufBusyCard[i, j] = false;
            }
        }

        Ptext_double_result_class = ObjTextDoubleResult.GetComponent<text_double_result_class>();
        Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.empty);

        step = 0;

        rigBod2d = GetComponent<Rigidbody2D>();

        // Kept kinematic and still until OpenDoubleGame switches the body to dynamic.
        rigBod2d.bodyType = RigidbodyType2D.Kinematic;
        rigBod2d.velocity = Vector2.zero;

        SpAnimPers = ObjPersAnim.GetComponent<Animator>();
        // Character animation stays frozen until FreeButtons sees the window at rest, and is
        // frozen again on closing.
        SpAnimPers.speed = 0f;

        boxColl2d = GetComponent<BoxCollider2D>();
        bounds_bg_sprite = GetComponent<SpriteRenderer>().bounds;

        PPlaneEff = new Plane(Vector3.forward, new Vector3(0f, 0f, 0f));

        SpRendDealerCard = ObjDealerCard.GetComponent<SpriteRenderer>();

        SprendPlayerCard1 = ObjPlayerCard1.GetComponent<SpriteRenderer>();
        SprendPlayerCard2 = ObjPlayerCard2.GetComponent<SpriteRenderer>();
        SprendPlayerCard3 = ObjPlayerCard3.GetComponent<SpriteRenderer>();
        SprendPlayerCard4 = ObjPlayerCard4.GetComponent<SpriteRenderer>();

        // Hidden right after setup, so all references above exist before OpenDoubleGame activates
        // it.
        gameObject.SetActive(false);
    }
    #endregion

    #region Start_Coin_Double
    /// <summary>
    /// Starts a session: deals, carries the level win over as the stake and lets the window fall
    /// in. For a level win of 100 the screen shows 100 now and 200 as the doubled amount.
    /// </summary>
    public void OpenDoubleGame()
    {
        GenerateResultAndDealerCard();

        // Gives each player card a reference back to this object.
        ObjPlayerCard1.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;
        ObjPlayerCard2.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;
        ObjPlayerCard3.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;
        ObjPlayerCard4.GetComponent<card_doubled_played_class>().Pdouble_game_set_class = this;

        step = 1;
        PValue_step_moneyTextMesh.text = step.ToString();

        ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;
        PValue_win_TextMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin.ToString();
        PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin * 2).ToString();

        gameObject.SetActive(true);

        // As a dynamic body the window is moved by physics until OnCollisionEnter2D sees the
        // middle bound and FreeButtons waits for it to settle.
        rigBod2d.bodyType = RigidbodyType2D.Dynamic;

        rigBod2d.velocity = Vector2.zero;

        // Collisions with the two ask-double bounds are switched off so they don't stop the
        // falling window.
        Physics2D.IgnoreCollision(boxColl2d, collPhyMiddleBoundAskDouble, true);
        Physics2D.IgnoreCollision(boxColl2d, collPhyBottomBoundAskDouble, true);

        Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.choose);
    }

    /// <summary>
    /// Rolls the outcome first, then picks a dealer card that leaves room for it, and turns the
    /// player cards face down.
    /// </summary>
    private void GenerateResultAndDealerCard()
    {
        float percent = UnityEngine.Random.Range(0f, 100f);

        // percent lies in [0, 100): below 45 is a loss (45%), 45 up to 94 a win (49%), and the
        // remaining 6% a retake.
        if (percent < 45f)
        {
            double_result = En_double_result.loose;
        }
        else if (percent < 94f)
        {
            double_result = En_double_result.win;
        }
        else
        {
            double_result = En_double_result.retake;
        }

        suit_dealer_card = UnityEngine.Random.Range(0, 4);

        switch (double_result)
        {
            case En_double_result.loose:
                // Integer Random.Range excludes the upper bound, so a losing dealer card is 1..12,
                // which always leaves value 0 below it.
                value_dealer_card = UnityEngine.Random.Range(1, def_max_card_value);
                break;
            case En_double_result.retake:
                // A retake needs only an equal value, so any of 0..12 will do.
                value_dealer_card = UnityEngine.Random.Range(0, def_max_card_value);
                break;
            case En_double_result.win:
                // 0..11, which always leaves value 12 above the dealer card for the win.
                value_dealer_card = UnityEngine.Random.Range(0, (def_max_card_value - 1));
                break;
        }

        ObjDealerCard.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[suit_dealer_card, value_dealer_card];

        SpRendDealerCard.sprite = BufSpriteCardsTemplate[suit_dealer_card, value_dealer_card];

        // Every player card turns face down for the new deal.
        SprendPlayerCard1.sprite = SpriteRubashka;
        SprendPlayerCard2.sprite = SpriteRubashka;
        SprendPlayerCard3.sprite = SpriteRubashka;
        SprendPlayerCard4.sprite = SpriteRubashka;
    }
    #endregion

    #region ResultProcess
    /// <summary>
    /// Called with the clicked player card: reveals it to fit the preset outcome, fills in the
    /// other three, then hands over to DelayedDoubleGameProcess, which unlocks the mouse again.
    /// </summary>
    public void OnCardClickMouse(GameObject ObjPressed)
    {
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

        // The take button stays disabled while the result plays out and is enabled again only when
        // a new deal follows.
        ObjBtnTake.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
        int value_pressed, random_suit;

        // The busy table starts fresh on each click with only the dealer card taken.
        for (int i = 0; i < def_max_card_suit; i++)
        {
            for (int j = 0; j < def_max_card_value; j++)
            {
                BufBusyCard[i, j] = false;
            }
        }

        BufBusyCard[suit_dealer_card, value_dealer_card] = true;

        button_chang_img_behav Pbutton_chang_img_behav = ObjPressed.GetComponent<button_chang_img_behav>();

        switch (double_result)
        {
            case En_double_result.loose:
                // Loss: value drawn from 0..value_dealer_card-1, always strictly lower; the dealer
                // value is at least 1 for this outcome, so the range is never empty.
                value_pressed = UnityEngine.Random.Range(0, value_dealer_card);
                random_suit = UnityEngine.Random.Range(0, 4);
                // The pressed card gets its face on the renderer and the same sprite for its
                // inactive state, then is disabled.
                ObjPressed.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[random_suit, value_pressed];
                Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[random_suit, value_pressed]);
                ObjPressed.GetComponent<button_chang_img_behav>().SetInActive(false);
                BufBusyCard[random_suit, value_pressed] = true;
                FilledOtherPlayerCards(ObjPressed, value_pressed);
                break;
            case En_double_result.retake:
                // Retake: same value as the dealer, different suit. The loop lists the three suits
                // other than suit_dealer_card in order; for dealer suit 1, i=0 takes 0, i=1 meets
                // 1 and takes 2, and i=2 takes 3, giving {0, 2, 3}.
                int[] BufValueExclude = new int[3];

                int j = 0;
                for (int i = 0; i < 3; i++)
                {
                    if (j != suit_dealer_card)
                    {
                        BufValueExclude[i] = j;
                    }
                    else
                    {
                        j++;
                        BufValueExclude[i] = j;
                    }
                    j++;
                }
                random_suit = BufValueExclude[UnityEngine.Random.Range(0, 3)];
                
                value_pressed = value_dealer_card;
                ObjPressed.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[random_suit, value_pressed];
                Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[random_suit, value_pressed]);
                ObjPressed.GetComponent<button_chang_img_behav>().SetInActive(false);
                BufBusyCard[random_suit, value_pressed] = true;
                FilledOtherPlayerCards(ObjPressed, value_pressed);
                break;
            case En_double_result.win:
                // Win: value in value_dealer_card+1..12, strictly higher; the dealer value is at
                // most 11 for this outcome.
                value_pressed = UnityEngine.Random.Range(value_dealer_card + 1, def_max_card_value);
                random_suit = UnityEngine.Random.Range(0, 4);
                ObjPressed.GetComponent<SpriteRenderer>().sprite = BufSpriteCardsTemplate[random_suit, value_pressed];
                Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[random_suit, value_pressed]);
                ObjPressed.GetComponent<button_chang_img_behav>().SetInActive(false);
                BufBusyCard[random_suit, value_pressed] = true;
                FilledOtherPlayerCards(ObjPressed, value_pressed);
                break;
        }

        ManagerSound.PlaySound("double_click", 2);
        StartCoroutine(DelayedDoubleGameProcess());
    }

    /// <summary>
    /// Picks faces for the three unpicked cards and marks each busy. blXorCard holds one flag per
    /// unpicked card, in the order card1..card4 with ObjPressed skipped. A set flag draws a value
    /// from value_dealer_card..12, a clear one from 0..value_dealer_card.
    /// </summary>
    private void FilledOtherPlayerCards(GameObject ObjPressed, int value_pressed)
    {
        int value;
        int repeat;
        int random_suit;

        bool[] blXorCard = new bool[3];
        blXorCard[0] = false;
        blXorCard[1] = false;
        blXorCard[2] = false;

        // The number of set flags depends on the pressed value: 2 or 3 when it is below 3, exactly
        // 1 when it is 10..12, otherwise 1 or 2.
        if (value_pressed < 3)
        {
            repeat = UnityEngine.Random.Range(2, 4);
        }
        else if (value_pressed > (def_max_card_value - 4))
        {
            repeat = UnityEngine.Random.Range(1, 2);
        }
        else
        {
            repeat = UnityEngine.Random.Range(1, 3);
        }

        // Each pass sets one still-clear flag by walking the flags cyclically, counting clear
        // ones, and setting the random-th (1..3). With flags [F, T, F] and random 2, i=0 counts 1,
        // i=1 is skipped, and i=2 counts 2 and is set. At most three passes run, so a clear flag
        // is always left to find.
        while (repeat > 0)
        {
            repeat--;
            int i = 0;
            int j = 0;
            int random = UnityEngine.Random.Range(1, 4);
            while (j != random)
            {
                if (blXorCard[i] == false)
                {
                    j++;
                }
                if (j == random)
                {
                    blXorCard[i] = true;
                }
                i++;
                i %= 3;
            }
        }

        // CountChecked indexes blXorCard and advances only for cards that are not the pressed one.
        int CountChecked = 0;

        button_chang_img_behav Pbutton_chang_img_behav;

        if (object.Equals(ObjPlayerCard1, ObjPressed) == false)
        {
            if (blXorCard[CountChecked])
            {
                // Draws again until the [suit, value] pair has not been used in this deal.
                do
                {
                    value = UnityEngine.Random.Range(value_dealer_card, def_max_card_value);
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            else
            {
                do
                {
                    value = UnityEngine.Random.Range(0, (value_dealer_card + 1));
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            Pbutton_chang_img_behav = ObjPlayerCard1.GetComponent<button_chang_img_behav>();
            // Only the inactive-state sprite is set here, unlike the pressed card, whose renderer
            // sprite was also set.
            Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[random_suit, value]);
            BufBusyCard[random_suit, value] = true;
            CountChecked++;
        }

        if (object.Equals(ObjPlayerCard2, ObjPressed) == false)
        {
            if (blXorCard[CountChecked])
            {
                do
                {
                    value = UnityEngine.Random.Range(value_dealer_card, def_max_card_value);
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            else
            {
                do
                {
                    value = UnityEngine.Random.Range(0, (value_dealer_card + 1));
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            Pbutton_chang_img_behav = ObjPlayerCard2.GetComponent<button_chang_img_behav>();
            Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[random_suit, value]);
            BufBusyCard[random_suit, value] = true;
            CountChecked++;
        }

        if (object.Equals(ObjPlayerCard3, ObjPressed) == false)
        {
            if (blXorCard[CountChecked])
            {
                do
                {
                    value = UnityEngine.Random.Range(value_dealer_card, def_max_card_value);
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            else
            {
                do
                {
                    value = UnityEngine.Random.Range(0, (value_dealer_card + 1));
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            Pbutton_chang_img_behav = ObjPlayerCard3.GetComponent<button_chang_img_behav>();
            Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[random_suit, value]);
            BufBusyCard[random_suit, value] = true;
            CountChecked++;
        }

        if (object.Equals(ObjPlayerCard4, ObjPressed) == false)
        {
            if (blXorCard[CountChecked])
            {
                do
                {
                    value = UnityEngine.Random.Range(value_dealer_card, def_max_card_value);
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            else
            {
                do
                {
                    value = UnityEngine.Random.Range(0, (value_dealer_card + 1));
                    random_suit = UnityEngine.Random.Range(0, 4);
                } while (BufBusyCard[random_suit, value] == true);
            }
            Pbutton_chang_img_behav = ObjPlayerCard4.GetComponent<button_chang_img_behav>();
            Pbutton_chang_img_behav.SetSpriteInActState(BufSpriteCardsTemplate[random_suit, value]);
            BufBusyCard[random_suit, value] = true;
        }
    }

    /// <summary>
    /// Plays out the preset outcome over timed waits. A loss closes after 2.3 s, a retake deals
    /// again after 2.3 s, and a win takes 3.0 s before paying out or dealing again.
    /// </summary>
    private IEnumerator DelayedDoubleGameProcess()
    {
        switch (double_result)
        {
            case En_double_result.loose:
                yield return new WaitForSeconds(0.3f);
                ManagerSound.PlaySound("double_loose", 2);
                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.loose);
                // A loss zeroes both the level win and the doubling sum through
                // ManagerMoneyControl.
                ManagerMoneyControl.SetLevelWinValue(0);
                ManagerMoneyControl.SetWinDoubleValue(0);
                PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin * 2).ToString();
                yield return new WaitForSeconds(0.3f);
                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(false);
                yield return new WaitForSeconds(1.7f);
                // CloseDoubleGame only starts the fade; Update hides the window later.
                CloseDoubleGame();
                ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                
                break;
            case En_double_result.retake:
                yield return new WaitForSeconds(0.3f);
                ManagerSound.PlaySound("double_restart", 2);
                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.retake);
                yield return new WaitForSeconds(0.3f);
                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(false);
                yield return new WaitForSeconds(1.7f);
                // A retake deals again with the same stake and the same step.
                GenerateResultAndDealerCard();
                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(true);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(true);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(true);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(true);
                ManagerSound.PlaySound("double_click", 2);
                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.choose);
                ObjBtnTake.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
                ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                
                break;
            case En_double_result.win:
                yield return new WaitForSeconds(0.3f);
                ManagerSound.PlaySound("double_win", 2);
                Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.win);
                // A win doubles the stake in place: 100 becomes 200, and the next doubled amount
                // shown is 400.
                ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin = ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin * 2;

                PValue_win_TextMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin.ToString();
                PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin * 2).ToString();
                // Integer Range excludes 11, so one of the triggers F_start_win1..F_start_win10
                // fires.
                int RandomAnim = UnityEngine.Random.Range(1, 11);

                string c_fl_anim = "F_start_win" + RandomAnim;
                SpAnimPers.SetTrigger(c_fl_anim);

                yield return new WaitForSeconds(0.3f);
                ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(false);
                ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(false);
                yield return new WaitForSeconds(2.4f);
                // At the last step the sum is paid out: FlowMoney moves it from in_double to
                // total, and OnEndFlowWinDouble closes the window when that flow ends. A zero sum
                // closes at once. Starting from 100, wins at steps 1..5 pay 3200.
                if (step >= def_max_double_step)
                {
                    if (ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
                    {
                        CloseDoubleGame();
                    }
                    else
                    {
                        ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.in_double, En_SourceMoneyFlow.total);
                    }
                }
                else
                {
                    // Below the last step: next step, a fresh deal, and cards and the take button
                    // enabled again.
                    step++;
                    PValue_step_moneyTextMesh.text = step.ToString();
                    ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(true);
                    ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(true);
                    ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(true);
                    ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(true);
                    GenerateResultAndDealerCard();
                    Ptext_double_result_class.SetTextDoubleResult(text_double_result_class.En_double_result.choose);
                    ObjBtnTake.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
                }
                // Reached in both win branches; at the last step the take button stays disabled
                // while the payout runs.
                ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                break;
        }
    }
    #endregion

    #region Animation_Processing
    /// <summary>
    /// Все дочерние объекты из внутренних ссылок переместить на верхний уровень иерархии
    /// </summary>
    private void SetUnParentAllActiveParent()
    {
        // Detached objects keep their world positions but no longer follow this window's
        // transform; FreeButtons calls this once the window is at rest.
        PValue_in_moneyObj.transform.parent = null;
        PValue_double_moneyObj.transform.parent = null;
        PValue_step_moneyObj.transform.parent = null;
        ObjDealerCard.transform.parent = null;
        ObjPlayerCard1.transform.parent = null;
        ObjPlayerCard2.transform.parent = null;
        ObjPlayerCard3.transform.parent = null;
        ObjPlayerCard4.transform.parent = null;
        ObjBtnTake.transform.parent = null;
    }

    /// <summary>
    /// Puts the same nine objects back under this window; CloseDoubleGame calls it before
    /// collecting renderers so the fade and squash reach them too.
    /// </summary>
    private void SetParentAllActiveParent()
    {
        PValue_in_moneyObj.transform.parent = transform;
        PValue_double_moneyObj.transform.parent = transform;
        PValue_step_moneyObj.transform.parent = transform;
        ObjDealerCard.transform.parent = transform;
        ObjPlayerCard1.transform.parent = transform;
        ObjPlayerCard2.transform.parent = transform;
        ObjPlayerCard3.transform.parent = transform;
        ObjPlayerCard4.transform.parent = transform;
        ObjBtnTake.transform.parent = transform;
    }

    /// <summary>
    /// обработчик конкретного завершения потока операций над деньгами
    /// </summary>
    private void OnEndFlowWinDouble(En_SourceMoneyFlow typeMoneyFlow)
    {
        // Only the in_double flow closes the window; the handler ignores all other money flows.
        if (typeMoneyFlow == En_SourceMoneyFlow.in_double)
        {
            CloseDoubleGame();
        }
    }

    /// <summary>
    /// точка входа для закрытия окна удвоения
    /// </summary>
    public void CloseDoubleGame()
    {
        // Starts the close once: skipped while hidden, fading or resetting. The sound below plays
        // on every call, even when the close is skipped.
        if ((gameObject.activeSelf) && (!b_closing) && (!b_init_after_closing))
        {
            SetParentAllActiveParent();
            // GetComponentsInChildren also returns this object's own components, so the window
            // background fades with its children.
            BufSpRendChildren = GetComponentsInChildren<SpriteRenderer>();
            BufTextMeshChildren = GetComponentsInChildren<TextMesh>();
            b_closing = true;
            startTime = Time.time;
            // The character animation stays frozen during the fade.
            SpAnimPers.speed = 0f;
        }
        ManagerSound.PlaySound("double_fon", 2);
    }

    /// <summary>
    /// обработка события столкновения с объектом Collider
    /// </summary>
    /// <param name="collision"></param>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Reacts only to the first contact per opening with the object named
        // phy_bound_middle_double.
        if ((!b_collis_activated) && (collision.gameObject.name == "phy_bound_middle_double"))
        {
            b_collis_activated = true;
            StartCoroutine(FreeButtons());

            Vector3 start_pos;
            // The corners come from the current position and the extents recorded in Start: with
            // extents (4, 3) at (0, -1), the first corner is (-4, -4), and adding size.x (8) gives
            // (4, -4).
            Vector3 cur_pos = transform.position;
            cur_pos.y -= bounds_bg_sprite.extents.y;
            cur_pos.x -= bounds_bg_sprite.extents.x;

            // Each corner is converted into the particle camera's space at the template's depth
            // before cloning.
            start_pos = ConvertOrthoWorldToPerspCoord(cur_pos, particObjTemplate.transform.position.z);
            objParticleClone1 = Instantiate(particObjTemplate, start_pos, Quaternion.identity);
            objParticleClone1.SetActive(true);
            // Each clone is destroyed after 5 seconds unless it is already gone.
            StartCoroutine(DelayedDeleteParticle(objParticleClone1));

            cur_pos.x += bounds_bg_sprite.size.x;

            start_pos = ConvertOrthoWorldToPerspCoord(cur_pos, particObjTemplate.transform.position.z);
            objParticleClone2 = Instantiate(particObjTemplate, start_pos, Quaternion.identity);
            objParticleClone2.SetActive(true);
            StartCoroutine(DelayedDeleteParticle(objParticleClone2));

            // Cards become clickable and input unlocks on landing, before FreeButtons has
            // confirmed rest.
            ObjPlayerCard1.GetComponent<button_chang_img_behav>().SetInActive(true);
            ObjPlayerCard2.GetComponent<button_chang_img_behav>().SetInActive(true);
            ObjPlayerCard3.GetComponent<button_chang_img_behav>().SetInActive(true);
            ObjPlayerCard4.GetComponent<button_chang_img_behav>().SetInActive(true);
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
    }

    /// <summary>
    /// трансформация точки из ортографической из камеры в перспективную
    /// </summary>
    /// <param name="pos_world_ort_v3"></param>
    /// <param name="z_persp_pos"></param>
    public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
    {
        // Projects the point to screen pixels with Camera.main, casts a ray through the same pixel
        // from CamParticle, and returns where that ray meets the plane z = z_persp_pos, so the
        // result lines up on screen with the input point.
        Vector3 pos_screen_v3 = Camera.main.WorldToScreenPoint(pos_world_ort_v3);

        float intersection;

        Ray Pray = CamParticle.ScreenPointToRay(pos_screen_v3);
        PPlaneEff.SetNormalAndPosition(Vector3.forward, new Vector3(0f, 0f, z_persp_pos));
        PPlaneEff.Raycast(Pray, out intersection);
        pos_screen_v3 = Pray.GetPoint(intersection);
        return pos_screen_v3;
    }

    private IEnumerator DelayedDeleteParticle(GameObject objParticle)
    {
        yield return new WaitForSeconds(5f);

        if (objParticle != null)
        {
            Destroy(objParticle);
        }
    }

    /// <summary>
    /// Waits for the window to settle. Velocity is checked every fifth frame and must be zero on
    /// two checks in a row, and any motion resets the confirmation. It then detaches the child
    /// objects, starts the character animation and makes the body kinematic so physics stops moving
    /// it.
    /// </summary>
    private IEnumerator FreeButtons()
    {
        bool b_confirm = false;

         while (true) 
         {
             yield return null;
             yield return null;
             yield return null;
             yield return null;
             yield return null;

             if (rigBod2d.velocity == Vector2.zero)
             {
                 if (b_confirm == true)
                 {
                     SetUnParentAllActiveParent();
                     SpAnimPers.speed = 1f;
                     rigBod2d.bodyType = RigidbodyType2D.Kinematic;
                     break;
                 }
                 else
                 {
                     b_confirm = true;
                 }
             }
             else
             {
                 b_confirm = false;
             }
         }
    }

    /// <summary>
    /// Отображение анимации постепенного закрытия
    /// </summary>
    private void Update()
    {
        if (b_closing)
        {
            // t runs from 0 to 1 over def_time_close, and alpha and y scale are both 1 - t: 0.25 s
            // in, everything is at half opacity and half height.
            float elapsedTime = Mathf.Clamp01((Time.time - startTime) / def_time_close);
            foreach (SpriteRenderer SpRndChild in BufSpRendChildren)
            {
                Color prevColor = SpRndChild.color;
                prevColor.a = 1f - elapsedTime;
                SpRndChild.color = prevColor;
            }
            foreach (TextMesh TextMeshChild in BufTextMeshChildren)
            {
                Color prevColor = TextMeshChild.color;
                prevColor.a = 1f - elapsedTime;
                TextMeshChild.color = prevColor;
            }
            transform.localScale = new Vector3(1f, 1f - elapsedTime, 1f);
            // Clamp01 makes t land exactly on 1, so this equality is reached.
            if (elapsedTime == 1f)
            {
                b_closing = false;
                b_init_after_closing = true;
            }
        }
        else if (b_init_after_closing == true)
        {
            // One frame after the fade, this undoes the fade and squash, moves the window back to
            // its start position and makes the body dynamic before hiding the object. It then
            // unlocks input and signals the end of the double game.
            b_init_after_closing = false;
            b_collis_activated = false;
            transform.localScale = Vector3.one;
            foreach (SpriteRenderer SpRndChild in BufSpRendChildren)
            {
                Color prevColor = SpRndChild.color;
                prevColor.a = 1f;
                SpRndChild.color = prevColor;
            }
            foreach (TextMesh TextMeshChild in BufTextMeshChildren)
            {
                Color prevColor = TextMeshChild.color;
                prevColor.a = 1f;
                TextMeshChild.color = prevColor;
            }
            transform.position = init_pos_v3;

            rigBod2d.bodyType = RigidbodyType2D.Dynamic;

            gameObject.SetActive(false);
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.OnEndAskDoubleOrDoubleGameHandler.Invoke();
            ManagerDialog.ObjDoubleGameControl.SetActive(false);
        }
    }
    #endregion
}
