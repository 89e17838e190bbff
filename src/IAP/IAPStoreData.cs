using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Класс, описывающий внутренние данные IAP-покупок.
/// </summary>
namespace IAP
{
    /// <summary>
    /// Класс для всех зависимых от языков данных IAP-покупок
    /// </summary>
    [System.Serializable]
    public class PopupContent
    {
        public string title;
        public string message;
        public string[] buttons;

        /// <summary>
        /// Stores the buttons array by reference; a null array is accepted and kept as null.
        /// </summary>
        public PopupContent(string title, string message, string[] buttons)
        {
            this.title = title;
            this.message = message;
            this.buttons = buttons;
        }
        
        /// <summary>
        /// Empty title and message with no buttons, for serialization and defaults.
        /// </summary>
        public PopupContent() : this("", "", null) { }

        public PopupType popupType;
        public PopupPosition position;

        public string popupTitle
        {
            get { return title; }
            set { title = value; }
        }

        public string popupMessage
        {
            get { return message; }
            set { message = value; }
        }

        public List<string> buttonStrings
        {
            get { return buttons == null ? new List<string>() : new List<string>(buttons); }
            set { buttons = value.ToArray(); }
        }
        
        // Разные варианты сообщений
        public static PopupContent contentPurchuaseQuery = null;            // Вопрос о том, можно ли покупать
        public static PopupContent contentPurchuaseFail;                    // Если пользователь отменил покупку на iTunes
        public static PopupContent contentPurchuaseSuccess;                 // Поздравляем шопинг окончен - информационное сообщение, пока не используется
        public static PopupContent contentPurchuaseAlreadyDone;             // Повторное нажатие на покупку (бывает)
        public static PopupContent restoreFail;                             // Если пользователь отменил покупку на iTunes при вопросе о восстановлении
        public static PopupContent restoreSuccess;                          // Поздравляем, шопинг окончен
        public static PopupContent storeNotReady;                           // Если магазин по какой-то причине отключен 
    }

    /// <summary>
    /// All three tables are readonly, so each reference can be set only by an initializer or a
    /// static constructor. starRequirements is explicitly null, and the other two default to null,
    /// so lookups on them throw until they are built.
    /// </summary>
    public static class IAPStoreData
    {
        /// <summary>
        /// Перечень нужных уровней и звёзд для их покупки
        /// </summary>
        public static readonly Dictionary<IAPItemID, int> starRequirements = null;
        
        /// <summary>
        /// Ассоциация пакета и сообщения
        /// </summary>
        public static readonly Dictionary<IAPItemID, int> consumablePackSize;
        
        /// <summary>
        /// Запросы на подтверждение покупки и восстановление покупок
        /// </summary>
        public static readonly Dictionary<string, PopupContent> popupQuestions;
    }
}
