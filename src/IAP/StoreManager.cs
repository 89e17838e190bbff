using UnityEngine;
using System;
using System.Collections.Generic;

namespace IAP
{
    public partial class StoreManager
    {
        private class PurchuaseReques
        {
            public string iapID;
            public string iapDisplaName;

            public PurchuaseReques(string iapID, string iapDisplayName)
            {
                this.iapID = iapID;
                this.iapDisplaName = iapDisplayName;
            }

            public PurchuaseReques()
            {
            }
        }

        private bool showPurchuasePopups = false;

        private int previousStarCount = 0;
        private int currentStarCount = 0;

        private PopupContent currentPopupFail = new PopupContent();
        private PopupContent currentPopupSuccess = new PopupContent();
        private PopupContent currentPopupQuestion = new PopupContent();

        private PurchuaseReques currentPurchuaseRequest;

        private static StoreManager instance;

        public event Action<string> InAppPurchuaseSuccess;
        public event Action<string> InAppPurchuaseFail;
        public event Action<string> InAppPurchuaseAlreadyDone;

        public event Action RestoreSuccess;
        public event Action RestoreFail;

        public event Action<IAPItemID> ItemUnlockedWithStars;
        public event Action<string> ConsumableUsed;
        public event Action<string> ConsumablePurchased;

        private bool _isInitialized;
        public bool IsInitialized
        {
            get 
            {
                return _isInitialized;
            }

            private set 
            {
                _isInitialized = value;
            }
        }

        public void InitInApps()
        {
            if (PluginManager.Instance().IsPluginInited)
            {
                PluginManager.Instance().isPluginInapps = true;
                currentStarCount = 50000;

                PluginManager.InitInappsSuccessfullEvent += HandlePluginManagerInitInappsSuccessfullEvent;
                PluginManager.RestoreInappsSuccessfullEvent += HandlePluginManagerRestoreInappsSuccessfullEvent;
                PluginManager.RestoreInappsFailEvent += HandlePluginManagerRestoreInappsFailEvent;

                PluginManager.PurchaseInappSucesfullEvent += HandlePluginManagerPurchaseInappSucesfullEvent;
                PluginManager.PurchaseInappFailEvent += HandlePluginManagerPurchaseInappFailEvent;
            }
        }

        private void HandlePluginManagerInitInappsSuccessfullEvent()
        {
            IsInitialized = true;
            KeepPrices();
        }

        private void HandlePluginManagerRestoreInappsSuccessfullEvent()
        {
            OnRestoreSuccess();
        }

        private void HandlePluginManagerRestoreInappsFailEvent()
        {
            OnRestoreFail();
        }

        public void SetCurencyStarCount(int value)
        {
            currentStarCount = value;
        }

        void ShowPopup(PopupContent content)
        {
            PluginManager.Instance().ShowPopup(content.buttonStrings, 
                content.popupMessage, content.popupTitle, content.popupType, content.position);
        }

        private void HandlePluginManagerPurchaseInappFailEvent(string value)
        {
            OnInAppPutchuaseFail(value);
        }

        private void HandlePluginManagerPurchaseInappSucesfullEvent(string value)
        {
            OnInAppPurchaseSuccess(value);
        }

        private void DisableScreenLockAfterPopup(string s)
        {
            UnlockScreen();
        }

        public void UseConsumableItem(IAPItemID iapID)
        {
            OnConsumableUsed(PluginManager.Instance().GetIAPNameForID(iapID));
        }

        public void Restore()
        {
            LockScreen();
            PluginManager.RestoreInapps();
        }

        public void TryPurchuase(IAPItemID iapID)
        {
            TryPurchuase(PluginManager.Instance().GetIAPNameForID(iapID), false);
        }

        public void TryPurchuase(IAPItemID iapID, bool informIfAlreadyPurchuased)
        {
            TryPurchuase(PluginManager.Instance().GetIAPNameForID(iapID), informIfAlreadyPurchuased);
        }

        public void TryPurchuase(string iapID, bool informIfAlreadyPurchuased)
        {
            if (Storage.GetInt(iapID) == 1)
            {
                if (informIfAlreadyPurchuased)
                {
                    OnInAppPutchuaseAlreadyDone(iapID);
                }
            }
            else
            {
                LockScreen();
                 
                showPurchuasePopups = PluginManager.Instance().AreInapPopupsEnabled();

                if (showPurchuasePopups)
                {
                    currentPopupQuestion.buttonStrings = new List<string>() {StringNameSpace.popup_yes, StringNameSpace.popup_no};
                    currentPopupQuestion.popupTitle = new LocalizedString("popup_buying").Value + " " + iapID;
                    currentPopupQuestion.popupMessage = new LocalizedString("popup_item").Value + " " + iapID;
                    currentPopupQuestion.popupType = PopupType.Center_Info_15;
                    currentPopupQuestion.position = PopupPosition.Automatic;

                    currentPopupFail.buttonStrings = new List<string>() {StringNameSpace.popup_ok};
                    currentPopupFail.popupTitle = new LocalizedString("popup_buying").Value + " " + iapID;
                    currentPopupFail.popupMessage = new LocalizedString("popup_failed").Value;
                    currentPopupFail.popupType = PopupType.Center_Info_15;
                    currentPopupFail.position = PopupPosition.Automatic;

                    currentPopupSuccess.buttonStrings = new List<string>() {StringNameSpace.popup_ok};
                    currentPopupSuccess.popupTitle = new LocalizedString("popup_buying").Value + " " + iapID;
                    currentPopupSuccess.popupMessage = new LocalizedString("popup_success").Value;
                    currentPopupSuccess.popupType = PopupType.Center_Info_15;
                    currentPopupSuccess.position = PopupPosition.Automatic;


                    PluginManager.PopupButtonClickEvent += HandlePluginManagerPopupButtonClickEvent;
                    ShowPopup(currentPopupQuestion);
                }
                else
                {
                    Notifications.Publish(StringNameSpace.debug_log + StringNameSpace.colon + " Purchase without a popup survey " + iapID);
                }
                currentPurchuaseRequest = new PurchuaseReques(iapID, iapID);
                if (showPurchuasePopups == false)
                {
                    PluginManager.BuyInapp(iapID);
                }

            }
        }

        public void TryPurchuase(IAPItemID iapID, PopupContent popupQuestion, PopupContent popupFail, PopupContent popupSuccess, bool informIfAlreadyPurchuased)
        {
            TryPurchuase(PluginManager.Instance().GetIAPNameForID(iapID), popupQuestion, popupFail, popupSuccess, informIfAlreadyPurchuased);
		}

        public void TryPurchuase(string iapID, PopupContent popupQuestion, PopupContent popupFail, PopupContent popupSuccess, bool informIfAlreadyPurchuased)
        {
            if (Storage.GetInt(iapID) == 1)
			{
				if (informIfAlreadyPurchuased)
				{
					OnInAppPutchuaseAlreadyDone(iapID);
				}
			}
			else
			{
				LockScreen();

				showPurchuasePopups = PluginManager.Instance().AreInapPopupsEnabled();
				
				if(showPurchuasePopups)
				{
					currentPopupQuestion = popupQuestion;
					currentPopupFail = popupFail;
					currentPopupSuccess = popupSuccess;

					PluginManager.PopupButtonClickEvent += HandlePluginManagerPopupButtonClickEvent;
					ShowPopup(popupQuestion);
				}
                
                currentPurchuaseRequest = new PurchuaseReques(iapID, iapID);
                if (showPurchuasePopups == false)
                {
                    PluginManager.BuyInapp(iapID);
                }
			}
		}

        void HandlePluginManagerPopupButtonClickEvent(string value)
        {
            if (value == StringNameSpace.popup_positive_event)
            {
                PluginManager.BuyInapp(currentPurchuaseRequest.iapID);

            }
            else
            {
                DisableScreenLockAfterPopup(value);
            }
            PluginManager.PopupButtonClickEvent -= HandlePluginManagerPopupButtonClickEvent;
        }

        public void UnlockAllLevels()
        {
            Debug.Log("Level list is being recreated - all levels are unlocked!");
#if !UNITY_EDITOR
            LevelScoreDataManager.Instance().UnlockAllLevels();
            LevelList.Instance.ChangeLevelList(LevelList.Instance.CurrentMode, LevelList.Instance.CurrentDifficulty, LevelList.Instance.CurrentVehicleType);
#endif
        }

        public void UnlockLevel(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType, int levelID)
        {
			Debug.Log("Level list is being recreated - new level unlocked: " + levelID);
            LevelScoreDataManager.Instance().UnlockLevel(gameMode, gameDifficulty, vehicleType, levelID);
        }

        private void LockScreen()
        {
            Singleton<ScreenLocker>.Instance.Lock();
        }

        private void UnlockScreen()
        {
            Singleton<ScreenLocker>.Instance.Unlock();
        }

        #region Events

        public void OnInAppPurchaseSuccess(string iapID)
        {
            Storage.SetInt(iapID, 1);
            
            UnlockScreen();
            if (showPurchuasePopups)
            {
                ShowPopup(currentPopupSuccess);
            }

            switch(iapID)
            {
                case StoreManager.UnlockAllIBMSID:
                    Debug.Log("Successfuly purchased all levels! Yay!");
                    foreach(IAPItem item in IAPItemList.Instance.MenuItemList)
                    {
                        Debug.Log("ID: " + item.IAPID);
                        Storage.SetInt(item.IAPID, 1);
                    }
					Storage.SetInt(UnitySceneManager.prefNameRedeemLevelCount, Storage.GetInt(UnitySceneManager.prefNameRedeemLevelCount) + IAPItemList.Instance.MenuItemList.Count - 1);

                    UnlockAllLevels();
                    PluginManager.Instance().RemoteValuesHandler.EnableFullVersion();
					AdManager.BlockAllAds();
                break;
			case StoreManager.UnlockAllCar1ID:
			case StoreManager.UnlockAllCar2ID:
			case StoreManager.UnlockAllCar3ID:
                    UnlockAllLevels();
                    break;
					case StoreManager.UnlockAllID:
					AdManager.BlockAllAds();
					break;
            }

            if(InAppPurchuaseSuccess != null)
            {
                InAppPurchuaseSuccess(iapID);
            }
        }

        public void OnInAppPutchuaseFail(string iapID)
        {
            UnlockScreen();
            if (showPurchuasePopups)
            {
                ShowPopup(currentPopupFail);
            }

            if(InAppPurchuaseFail != null)
            {
                InAppPurchuaseFail(iapID);
            }
        }

        public void OnInAppPutchuaseAlreadyDone(string iapID)
        {
            if(InAppPurchuaseAlreadyDone != null)
            {
                InAppPurchuaseAlreadyDone(iapID);
            }
        }

        public void OnRestoreSuccess()
        {
            UnlockScreen();

            if(RestoreSuccess != null)
            {
                RestoreSuccess();
            }
        }

        public void OnRestoreFail()
        {
            UnlockScreen();
            if(RestoreFail != null)
            {
                RestoreFail();
            }
        }

        private void OnItemUnlockedWithStars(IAPItemID itemID)
        {
            int turnedOnIAPForStarCount = 0;
            try
            {
                turnedOnIAPForStarCount = PluginManager.Instance().RemoteValuesHandler.TurnedOnIAPForStarCount;
            }catch{}

            Debug.Log("Item was going to be unlocked, check for IAP in the range of: " + previousStarCount + " - " + currentStarCount);

            if((previousStarCount <= turnedOnIAPForStarCount) && (currentStarCount >= turnedOnIAPForStarCount))
            {
                Debug.Log("We are in iap checking range, let's check if player's got any");

                foreach(IAPItem star in IAPItemList.Instance.IAPStarItemList)
                {
                    if(star.UnlockByStarsCount == turnedOnIAPForStarCount)
                    {
                        Debug.Log("Checking item: " + turnedOnIAPForStarCount + ", " + PluginManager.Instance().GetIAPNameForID(star.ID));
                        TryPurchuase(star.ID, false);
                        break;
                    }
                }

            }
            else
            {
                Debug.Log("We are not in iap checking range, unlocking next item normally");

                if(ItemUnlockedWithStars != null)
                {
                    ItemUnlockedWithStars(itemID);
                }
            }

            previousStarCount = currentStarCount;
        }

        private void OnConsumableUsed(string itemID)
        {
            if (ConsumableUsed != null)
            {
                ConsumableUsed(itemID);
            }
        }

        private void OnConsumablePurchased(string itemID)
        {
            if (ConsumablePurchased != null)
            {
                ConsumablePurchased(itemID);
            }
        }
        #endregion
    }

}
