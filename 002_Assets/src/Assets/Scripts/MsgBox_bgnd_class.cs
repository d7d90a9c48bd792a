using UnityEngine;

public class MsgBox_bgnd_class : MonoBehaviour
{
    public GameObject ObjBtnOk; // кнопка с текстом "Ok"
    public GameObject ObjBtnNo; // кнопка с текстом "No"
    public GameObject ObjBtnYes; // кнопка с текстом "Yes"
    public GameObject ObjImageIcon; // иконка слева от текста сообщения
    public GameObject TextTitleIcon; // заголовок
    public GameObject[] ArrTextMessageBox; // текст сообщения

    public Sprite spriteIconAck; // спрайт для иконки - подтверждение
    public Sprite spriteIconWarning; // спрайт для иконки - предупрежедние
    public Sprite spriteIconError; // спрайт для иконки - ошибка
    public Sprite spriteIconInformation; // спрайт для иконки - информационное сообщение

    bool b_MsgBoxOpened; // окошко сообщений открыто
    int  msgBoxParameter; // параметр вызывающей стороны
    IMsgCallBack PointCallBack; // указатель для возврата результата клика на кнопки

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // регистрация класса в диспетчере
        ManagerDialog.SetReferenceMsgBox_bgnd_class(this);
    }

    // Start is called before the first frame update
    void Start()
    {
        b_MsgBoxOpened = false;
        gameObject.SetActive(false);
    }

    // открытие окошка с сообщением
    // msg_text - сообщение; existOk - признак наличия кнопки Ok; existNo -  признак наличия кнопки No; existYes - признак наличия кнопки Yes; backComponent - откуда вызываем (ссылка на метод для обработки кликов на кнопках); importance - категория сообщения(ошибка,предупреждение,подтверждение,информация); user_parameter - специальный параметр от вызывающей стороны
    public void OpenMessageBox(string msg_text, bool existOk, bool existNo, bool existYes, IMsgCallBack backComponent, En_ImportanceLog importance, int user_parameter)
    {
        string msg_one_str=string.Empty;
        string last_msg_one_str=string.Empty;
        int i;

        int i_arr;
        i_arr=0;

        // очищаем нижний div-текст
        for (i=0; i<ArrTextMessageBox.Length;i++)
        {
            ArrTextMessageBox[i].GetComponent<TextMesh>().text = string.Empty;
        }

        string[] RetSplited;
        RetSplited = System.Text.RegularExpressions.Regex.Split(msg_text," ");
        for (i = 0; i < RetSplited.Length; )
        {
            if ((string.IsNullOrEmpty(msg_one_str)) == true)
                msg_one_str = RetSplited[i] + "  ";
            else
                msg_one_str = msg_one_str + RetSplited[i] + "  ";
            // помещаем
            ArrTextMessageBox[i_arr].GetComponent<TextMesh>().text = msg_one_str;
            
            // узнаем размеры и сравниваем с шириной div
            Vector3 current_size_mesh;
            current_size_mesh = ArrTextMessageBox[i_arr].GetComponent<MeshRenderer>().bounds.size;
            if (current_size_mesh.x > 4.76f)
            {
                ArrTextMessageBox[i_arr].GetComponent<TextMesh>().text = last_msg_one_str;
                i_arr += 1;
                msg_one_str=string.Empty;
                last_msg_one_str = string.Empty;
                if (i_arr == ArrTextMessageBox.Length)
                    break;
            }
            else
            {
                last_msg_one_str = msg_one_str;
                i++;
            }
        }

        if (existOk == true)
        {
            ObjBtnOk.SetActive(true);
        }
        else
        {
            ObjBtnOk.SetActive(false);
        }
        if (existNo == true)
        {
            ObjBtnNo.SetActive(true);
        }
        else
        {
            ObjBtnNo.SetActive(false);
        }
        if (existYes == true)
        {
            ObjBtnYes.SetActive(true);
        }
        else
        {
            ObjBtnYes.SetActive(false);
        }
        
        PointCallBack = backComponent;
        msgBoxParameter = user_parameter;
        TextMesh MsgTitle;
        MsgTitle = TextTitleIcon.GetComponent<TextMesh>();
        switch (importance)
        {
            case En_ImportanceLog.ack:
                ObjImageIcon.GetComponent<SpriteRenderer>().sprite = spriteIconAck;
                xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_Icon_Ack_MsgBox");
                if (xml_processing.GetLastXmlOperState() == true)
                {
                    MsgTitle.text = xml_processing.GetXmlAttrValue("text");
                }
                else
                {
                    MsgTitle.text = string.Empty;
                }
                break;
            case En_ImportanceLog.error:
                ObjImageIcon.GetComponent<SpriteRenderer>().sprite = spriteIconError;
                xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_Icon_Error_MsgBox");
                if (xml_processing.GetLastXmlOperState() == true)
                {
                    MsgTitle.text = xml_processing.GetXmlAttrValue("text");
                }
                else
                {
                    MsgTitle.text = string.Empty;
                }
                break;
            case En_ImportanceLog.info:
                ObjImageIcon.GetComponent<SpriteRenderer>().sprite = spriteIconInformation;
                xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_Icon_Info_MsgBox");
                if (xml_processing.GetLastXmlOperState() == true)
                {
                    MsgTitle.text = xml_processing.GetXmlAttrValue("text");
                }
                else
                {
                    MsgTitle.text = string.Empty;
                }
                break;
            case En_ImportanceLog.warning:
                ObjImageIcon.GetComponent<SpriteRenderer>().sprite = spriteIconWarning;
                xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_Icon_Warning_MsgBox");
                if (xml_processing.GetLastXmlOperState() == true)
                {
                    MsgTitle.text = xml_processing.GetXmlAttrValue("text");
                }
                else
                {
                    MsgTitle.text = string.Empty;
                }
                break;
        }

        if (b_MsgBoxOpened == false)
        {
            // блокируем мышь
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            // запускаем
            gameObject.SetActive(true);
        }

        b_MsgBoxOpened = true;
    }

    // закрытие окошка
    public void CloseMsgBox()
    {
        if (b_MsgBoxOpened == true)
        {
            // разблокируем мышь
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            b_MsgBoxOpened = false;
            // закрываем
            gameObject.SetActive(false);
        }
    }

    // булевая функция, применяется для проверки, может пользователь закрыть или нет наше активное сообщение и показать новое
    public bool IsMsgBoxOpened()
    {
        return b_MsgBoxOpened;
    }
    
    public void OnBtnOkPressed()
    {
        // разблокируем мышь
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        // выводим
        gameObject.SetActive(false);
        b_MsgBoxOpened = false;
        // отсылаем сообщение
        if (PointCallBack != null)
            PointCallBack.OnUserPressedBtnMsgBox("Ok",msgBoxParameter);
    }

    public void OnBtnYesPressed()
    {
        // разблокируем мышь
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        // выводим
        gameObject.SetActive(false);
        b_MsgBoxOpened = false;
        // отсылаем сообщение
        if (PointCallBack != null)
            PointCallBack.OnUserPressedBtnMsgBox("Yes", msgBoxParameter);
    }
    
    public void OnBtnNoPressed()
    {
        // разблокируем мышь
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        // выводим
        gameObject.SetActive(false);
        b_MsgBoxOpened = false;
        // отсылаем сообщение
        if (PointCallBack != null)
            PointCallBack.OnUserPressedBtnMsgBox("No", msgBoxParameter);
    }
}
