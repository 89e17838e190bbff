using UnityEngine;
using System.Collections;
#if UNITY_IOS
#endif

/// <summary>
///  Vip-клуб
///  (1) - Это текстовое поле со спрайтфонтом, которое выводит мотивирательную надпись пользователю
///  (2) - Это текстовое поле, якобы поле для ввода в основной части экрана, оно нужно, чтоб пользователь, вдруг тыкал ещё и вне кнопки
///  (3) - Это Кнопка для того, чтоб пропустить предложение ввести емеил
///  (4) - Эта кнопка для того, чтоб отослать емеил
///  (5) - Бордюр для кнопки (4)
///  (6) - Текст внутри кнопки (4)
/// 
///  Условия появления/отображения внешнего вида:
///  - Если введён емеил, то экран ввода не нужно показывать
///  - Если неправильно ввели емеил, то появляется окно снова, кнопка отправить заблокирована. Если три раза ошиблись то уже всё, продолжаем играть
///  - Если есть сеть, то заходим на сервер и ждём моих указаний, они задаются переменной в файле "/projects/Games/Ads-supplements/VIP_client_version.txt"
///  - Если нет сети, то выводим предложение, но не спрашиваем ничего, а только показывам кнопки (4), (5), (6) - Типа, если будет выдан, то нужно будет подтвердить.
/// </summary>
public class VipClub : MonoBehaviour
{
    // UI
    public exSpriteFont textMail;       // (1)
    public Button textField;            // (2)
    public Button skipButton;           // (3)
    public Button sendButton;           // (4)
    public exSpriteBorder sendBorder;   // (5)
    public exSpriteFont sendFont;       // (6)
    public float maxTextWidth;          // Ограничение шрифта на максималку - чтоб дальше него не улетал
    
    // Вспомогателные переменные для работы
    public string vipCheckUrl = "http://vip.example/files/ads-supplements/vip.php";
    public string url = "http://vip.example/files/ads-supplements/vip_mailer_listener.php?confirm=1&jkid=";                          // Урл отсылки емеила
    private readonly string xmlVipKey = "usermail";     // Обозначение этого поля в XML, чтоб разделить с IncentLandManager
    private readonly string tooLongAppendix = "...";    // Расширение для полей ввода
    private TouchScreenKeyboard keyboard;
    
    // Логические переменные
    private bool mailCorrect = false;   // Можно нажимать на (4) или нет, а заодно можно ли считать, что польщователь ввёл емеил или нет
    private string visibleText; // Текст, который видно в текстовом поле для пользователя. Он зачастую сокращен
    private string realText;    // Реальный текст введённый пользователем
    private bool isHandlingKeyboard;    // Просто флаг показывающий, обрабатывается ли клавиатура. Для того, чтоб обно за раз нельзя было ввести и отправить
    private bool isSending = false; // Указывает отправляется ли прямо щас email, чтобы не спамить
    private int wrongTries = 0;     // Сколько раз неправильно ввели емеил, на третий раз клуб закрывается
    
    // Есть ли сервер и вероятность его наличия в начале не гарантирована - только в конце и мы схематично ещё не дошли до него
    // Поэтому в базовом значении мы не можем считать, что сервера не будет - будет.
    private bool isVipServerActive = true;
    
    void Awake()
    {
        // Если не инициализировано - инициализируем; "inited" или уже введённый емеил - закрываем
        string savedValue = PlayerPrefs.GetString(xmlVipKey);
        if (!string.IsNullOrEmpty(savedValue))
        {
            ((ElvoVik.IncentsLander.IncentLandManager) transform.parent.parent.GetComponent("IncentLandManager")).HandleThanksClosePressed();
        }
        else
        {
            PlayerPrefs.SetString(xmlVipKey, "inited");
        }
    }

    /// <summary>
    /// Запускается сразу же при загрузке или активации окна
    /// </summary>
    void Start()
    {
        Init();
        
        StartCoroutine(CheckForVIP());
    }
    
    void OnDestroy()
    {
        textMail.foreColor = Color.black;
        visibleText = "Your email...";
        textMail.text = visibleText;
        textMail.foreColor = Color.gray;
        realText = "";
        
        if (textField != null)
        {
            textField.HoldButtonEvent -= HandleSkipButtonButtonPressed;
        }
        
        if (sendButton != null)
        {
            sendButton.HoldButtonEvent -= HandleSendButtonButtonPressed;
        }
        
        if (skipButton != null)
        {
            skipButton.HoldButtonEvent -= HandleSkipButtonButtonPressed;
        }
    }

    /// <summary>
    /// Используется для инициализации при вызове снаружи
    /// </summary>
    private void Init()
    {
        realText = "";
        ShowText();
        DisableSendButton();

        textField.HoldButtonEvent += HandleSkipButtonButtonPressed;
        sendButton.HoldButtonEvent += HandleSendButtonButtonPressed;
        skipButton.HoldButtonEvent += HandleSkipButtonButtonPressed;

        OpenKeyboard();
    }

    /// <summary>
    /// The keyboard for the e-mail, starting from the text entered so far
    /// </summary>
    private void OpenKeyboard()
    {
        keyboard = TouchScreenKeyboard.Open(realText, TouchScreenKeyboardType.EmailAddress);
        isHandlingKeyboard = true;
        Debug.Log("VipClub: keyboard open for the e-mail");
    }

    /// <summary>
    /// Follows the keyboard: once it is done, a correct e-mail lets (4) be pressed, a wrong one
    /// opens the keyboard again, the third wrong one skips the club
    /// </summary>
    void Update()
    {
        if (!isHandlingKeyboard)
        {
            return;
        }

        realText = keyboard.text;
        ShowText();
        if (!keyboard.done)
        {
            return;
        }

        isHandlingKeyboard = false;
        if (IsMailCorrect(realText.Replace(" ", "")))
        {
            Debug.Log("VipClub: e-mail " + realText + " entered");
            EnableSendButton();
        }
        else if (++wrongTries < 3)
        {
            Debug.Log("VipClub: '" + realText + "' is no e-mail, the keyboard opens again");
            OpenKeyboard();
        }
        else
        {
            Debug.Log("VipClub: '" + realText + "' is no e-mail, the third wrong try");
            DisableVIPForever();
        }
    }

    /// <summary>
    /// Shows the entered text in (1), cut at maxTextWidth characters with the appendix; while
    /// nothing is entered, the grey hint
    /// </summary>
    private void ShowText()
    {
        if (string.IsNullOrEmpty(realText))
        {
            visibleText = "Your email...";
            textMail.foreColor = Color.gray;
        }
        else
        {
            visibleText = realText.Length > maxTextWidth ? realText.Substring(0, (int)maxTextWidth) + tooLongAppendix : realText;
            textMail.foreColor = Color.black;
        }
        textMail.text = visibleText;
    }

    /// <summary>
    /// An e-mail has a name before its '@' and a domain with a dot after it
    /// </summary>
    private static bool IsMailCorrect(string email)
    {
        int at = email.IndexOf('@');
        return at > 0 && email.LastIndexOf('.') > at + 1 && !email.EndsWith(".");
    }

    /// <summary>
    /// Проверяет, есть ли сервер со спец. сообщениями
    /// </summary>
    /// <returns>Корутина для ожидания завершения</returns>
    private IEnumerator CheckForVIP()
    {
        WWW www = new WWW(vipCheckUrl + ".html");
    
        yield return www;
    
        isVipServerActive = !(string.IsNullOrEmpty(www.error));   // Существует только если сервер не работает
        Debug.Log("VipClub: VIP server active: " + isVipServerActive);
    }
    
    /// <summary>
    /// Включает отправку сообщения с указанным email, если всё корректно
    /// </summary>
    /// <param name="email">Емеил для отправки</param>
    /// <returns>Порутина для ожидания завершения отправки сообщения</returns>
    private IEnumerator SendEmail(string email)
    {
        if(!isSending)
        {
            isSending = true;
            
            DisableSendButton();
    
            // Сгенерировать список данных для отправки POST-ом запроса
            WWWForm form = new WWWForm();
            form.AddField("mail-instruction", email);
            
            // Отправить на сервер
            WWW www = new WWW(url + System.Uri.EscapeDataString(email), form);
            
            yield return www;
            Debug.Log("VipClub: " + email + (string.IsNullOrEmpty(www.error) ? " sent" : " not sent: " + www.error));
            
            // Запомнить емеил если скачали
            if (string.IsNullOrEmpty(www.error))
            {
                PlayerPrefs.SetString(xmlVipKey, email);
            }

            // Закрыть VIP клуб, even если ошибка
            ((ElvoVik.IncentsLander.IncentLandManager) transform.parent.parent.GetComponent("IncentLandManager")).HandleThanksClosePressed();
            
            isSending = false;
        }
    }

    /// <summary>
    /// Запретить нажимать на отправку емеила и визуально приостановить кнопку
    /// </summary>
    private void DisableSendButton()
    {
        mailCorrect = false;
        sendBorder.foreColor = Color.gray;
        sendBorder.alpha = 0.5f;
    }
    
    private void EnableSendButton()
    {
        mailCorrect = true;
        sendBorder.foreColor = Color.red;
        sendBorder.alpha = 1.0f;
    }
    
    /// <summary>
    /// Выключить навсегда (как временное решение недоступности сервера когда он появится пометка в PlayerPrefs => просто пропустиь)
    /// </summary>
    private void DisableVIPForever()
    {
        Debug.Log("VipClub: skipped for good");
        PlayerPrefs.SetString(xmlVipKey, "inited");
        
        ((ElvoVik.IncentsLander.IncentLandManager) transform.parent.parent.GetComponent("IncentLandManager")).HandleThanksClosePressed();
    }
    
    /// <summary>
    /// Обработка нажатия на кнопку отправки
    /// </summary>
    /// <param name="button">Нажатая кнопка</param>
    private void HandleSendButtonButtonPressed(Button button)
    {
        if (mailCorrect && isVipServerActive)
        {
            Debug.Log("Емеил correct, отправка");
            StartCoroutine(SendEmail(realText.Replace(" ", "")));
        }
        else
        {
            Debug.Log("VipClub: not sent: " + (mailCorrect ? "the VIP server is not active" : "no correct e-mail entered"));
        }
    }
    
    private void HandleSkipButtonButtonPressed(Button button)
    {
        DisableVIPForever();
    }
    
    private void ButtonUp(Button button)
    {
    }

    private void OnDisable()
    {
        textMail.foreColor = Color.black;
        visibleText = "Your email...";
        textMail.text = visibleText;
        textMail.foreColor = Color.gray;
        realText = "";
    }
}
