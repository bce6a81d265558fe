/*
 * Keeps the client's copy of the mailbox, keyed by mail pk, and applies the server's replies when
 * mail is claimed. A load reply replaces the whole set through SetMailData, and GetMailList_byType
 * splits it into four tabs by reward type from the XML table. ReciveMail applies one claim: it
 * sets player balances or inventory to the server's totals, removes the mail and refreshes the
 * mailbox window. For a bulk claim, AllRecieveMail sums the expected rewards, queues the pks and
 * sends the first request. After that, each ReciveMail drops the answered pk and Update sends the
 * next one after a short delay, until the queue is empty and a summary popup opens.
 */
using UnityEngine;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;
using Common;

    /// <summary>
    /// Plain field record for one mail: sender id, purpose, reward item type and amount, and time.
    /// </summary>
    public class CMailData
    {
        public uint pk;
        public string SendId;
        public uint code;
        public eMailPurposeType SendPurpose;
        public eMailItemType ItemType;
        public int ItemValue;
        public ulong Time;
    }

    /// <summary>
    /// Running totals for one bulk claim. AllRecieveMail sums them from the reward table, and the
    /// summary popup shows them once the last reply arrives.
    /// </summary>
    public class CAllResultData
    {
        public int MemKeyvalue;
        public int MemGoldvalue;
        public int MemCashvalue;
        public int MemHonorvalue;
        public int MemGallonvalue;

        /// <summary>
        /// Keyed by item name in the current language, so two items with the same display name are
        /// merged into one count.
        /// </summary>
        public Dictionary<string, int> MemItemCnt = new Dictionary<string, int>();
    }

    public class CMailManager : CSingleton<CMailManager>
    {
        /// <summary>
        /// Every mail the client knows, keyed by pk. SetMailData replaces it wholesale, and
        /// ReciveMail removes one entry per claimed mail.
        /// </summary>
        Dictionary<long, SMailData> MemMailDataList = new Dictionary<long,SMailData>();

        /// <summary>
        /// Pks still waiting in a bulk claim, where index 0 is the next request to send.
        /// AllRecieveMail assigns it, so it stays null until the first bulk claim.
        /// </summary>
        public List<long> MemReciveList;
        /// <summary>
        /// True while a bulk claim runs. It suppresses the per-mail popups and keeps the loading
        /// screen open until the last reply.
        /// </summary>
        public bool MemIsAllRecive = false;
        /// <summary>
        /// Set when more bulk mail remains; Update then adds frame time to MemDelayTime until it
        /// reaches 0.2 s.
        /// </summary>
        private bool MemDelayUpdate = false;
        private float MemDelayTime = 0f;

        private CAllResultData AllResultData = new CAllResultData();

        /// <summary>
        /// MemSetMaillData becomes true once SetLoadAck has applied a load reply; AskMailAnew
        /// clears both flags.
        /// </summary>
        public bool MemAskMailData = false;
        public bool MemSetMaillData = false;

        /// <summary>
        /// The mail changed on the server (a reward was mailed): the mailbox asks for its mail anew at its next open.
        /// </summary>
        public void AskMailAnew()
        {
            MemAskMailData = false;
            MemSetMaillData = false;
        }
        
        public CMailManager()
        {
        }

        /// <summary>
        /// Clears first, so a null list leaves the mailbox empty rather than stale. Dictionary.Add
        /// throws if the list holds the same pk twice.
        /// </summary>
        public void SetMailData(List<SMailBox> List)
        {
            MemMailDataList.Clear();
            if (List == null)
            {
                return;
            }
            
            foreach (SMailBox data in List)
            {
                SMailData newdata = new SMailData(data);
                MemMailDataList.Add(newdata.Pk, newdata);
            }

            // The window is refreshed only when it is registered and currently open, with the
            // scroll data set before the tab.
            if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIMailBoxWin"))
            {
                if (INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"].MemOpen)
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"] as CNGUIMailBoxWin).SetScrollData();
                    (INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"] as CNGUIMailBoxWin).SetTab();
                }
            }
        }
        /// <summary>
        /// The list is filled before the flag is set, so MemSetMaillData being true means the data
        /// is already in place.
        /// </summary>
        public void SetLoadAck(C2G_MAILBOX_LOAD_ACK ack)
        {
            SetMailData(ack.Mail);
            MemSetMaillData = true;
        }


        /// <summary>
        /// Builds a fresh list for tab 1 to 4 from each mail's reward Type, looked up through its
        /// RewardCode. Tab 1 takes Types 2, 4, 7, 8 and 10 or more, tab 2 takes 5, 6 and 9, tab 3
        /// takes 1, and tab 4 takes 3. For example, a reward of Type 12 lands in tab 1. Any other
        /// tab number, or a reward of Type 0, gives no match.
        /// </summary>
        public List<SMailData> GetMailList_byType(int type)
        {
            List<SMailData> listdata = new List<SMailData>();

            listdata.Clear();
            switch (type)
            {
                case 1:
                    foreach (SMailData data in MemMailDataList.Values)
                    {
                        CMailRewardData rewarddata = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)data.RewardCode);
                        if (rewarddata.Type == 2 || 
                            rewarddata.Type == 4 || 
                            rewarddata.Type == 7 || rewarddata.Type == 8 || 
                            10 <= rewarddata.Type)
                        {
                            listdata.Add(data);
                        }
                    }
                    break;
                case 2:
                    foreach (SMailData data in MemMailDataList.Values)
                    {
                        CMailRewardData rewarddata = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)data.RewardCode);
                        if (rewarddata.Type == 5 || rewarddata.Type == 6 || rewarddata.Type == 9)
                        {
                            listdata.Add(data);
                        }
                    }
                    break;
                case 3:
                    foreach (SMailData data in MemMailDataList.Values)
                    {
                        CMailRewardData rewarddata = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)data.RewardCode);
                        if (rewarddata.Type == 1)
                        {
                            listdata.Add(data);
                        }
                    }
                    break;
                case 4:
                    foreach (SMailData data in MemMailDataList.Values)
                    {
                        CMailRewardData rewarddata = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)data.RewardCode);
                        if (rewarddata.Type == 3)
                        {
                            listdata.Add(data);
                        }
                    }
                    break;

            }

            return listdata;
        }

        /// <summary>
        /// Applies the server's reply for one claimed mail. For currencies, ack.Value is the
        /// player's new total, and the amount gained is that total minus the current balance. For
        /// example, with gold 1000 and ack.Value 1500, the popup shows 500 and PlayerGold becomes
        /// 1500.
        /// </summary>
        public void ReciveMail(C2G_MAILBOX_REWARDGET_ACK ack)
        {
            CMailRewardData data = null;


            //받은거라 보유량-보상량이 날라온다
            if (MemMailDataList.ContainsKey(ack.Mailbox_pk))
            {
                data = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)MemMailDataList[ack.Mailbox_pk].RewardCode);
            }
            else
            {
                //핸들러 바꾸기 전까지 로그인 및 회원가입시에 리시브 메세지가 오기때문에 예외처리함

            }

            // A pk missing from the local list returns here, before any balance change, removal,
            // bulk-queue step or window refresh.
            if (data == null)
            {
                return;
            }

            // Branches on the item type sent in the reply, not on the reward table's type used by
            // the tab filter.
            switch ((eMailItemType)ack.Type)
            {
                case eMailItemType.Gold:
                    {
                        int number = ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerGold;
                        // The leaderboard is given the gold gained, the same difference as number,
                        // computed before PlayerGold is overwritten.
                        CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2781), ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerGold);
                        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.Value;
                        if (!MemIsAllRecive)
                        {
                            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                               CSingleton<CStringManager>.GetInst.GetString(972),
                                   CSingleton<CStringManager>.GetInst.GetString(973) + number + CSingleton<CStringManager>.GetInst.GetString(974),
                                   CSingleton<CStringManager>.GetInst.GetString(836),
                                   string.Empty, string.Empty, string.Empty,
                                   null, null, false, true, false);
                        }
                    }
                    break;
                case eMailItemType.Key:
                    {
                        int number = 0;
                        number = ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerKey;
                        CSingleton<CPlayerManager>.GetInst.PlayerKey = ack.Value;
                        if (!MemIsAllRecive)
                        {
                            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                                CSingleton<CStringManager>.GetInst.GetString(972),
                                    CSingleton<CStringManager>.GetInst.GetString(975) + number + CSingleton<CStringManager>.GetInst.GetString(976),
                                    CSingleton<CStringManager>.GetInst.GetString(836),
                                    string.Empty, string.Empty, string.Empty, null, null, false, true, false);
                        }
                    }
                    break;
                case eMailItemType.Cash:
                    {
                        int number = ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerCash;
                        CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.Value;
                        if (!MemIsAllRecive)
                        {
                            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                                CSingleton<CStringManager>.GetInst.GetString(972),
                                    CSingleton<CStringManager>.GetInst.GetString(973) + number + CSingleton<CStringManager>.GetInst.GetString(977),
                                    CSingleton<CStringManager>.GetInst.GetString(836),
                                    string.Empty, string.Empty, string.Empty, null, null, false, true, false);
                        }
                   }
                    break;
                case eMailItemType.Honor:
                    {
                        int number = ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerHonor;
                        CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack.Value;
                        
                        if (!MemIsAllRecive)
                        {
                            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                                CSingleton<CStringManager>.GetInst.GetString(972),
                                    CSingleton<CStringManager>.GetInst.GetString(978) + number + CSingleton<CStringManager>.GetInst.GetString(979),
                                    CSingleton<CStringManager>.GetInst.GetString(836),
                                    string.Empty, string.Empty, string.Empty, null, null, false, true, false);
                        }

                   }
                    break;
                case eMailItemType.Item:
                    {
                        string str = string.Empty;
                        // An item_pk of zero or less changes nothing and shows no popup.
                        if (ack.MaterialItemData.item_pk > 0)
                        {
                            int cnt = 0;

                            // The amount gained is the server's new stack count minus the current
                            // local stack, or the whole count if there is no stack yet. For
                            // example, holding 3 with the server reporting 5 shows 2.
                            if (CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(ack.MaterialItemData.item_pk) != null)
                            {
                                cnt = ack.MaterialItemData.itemcount - (int)CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(ack.MaterialItemData.item_pk).ItemCount;  
                            }
                            else
                            {
                                cnt = ack.MaterialItemData.itemcount;
                            }

                            CItem tempItem = CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack.MaterialItemData);
                            CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(tempItem);
                            Debug.Log("인벤에 넣은 결과 = " + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(ack.MaterialItemData.item_pk).ItemCount);

                            // The bracketed hex codes are NGUI colour tags that colour the item
                            // name and the count differently.
                            str += "[FF7D42]" + tempItem.BaseItem.Name[(int)CStringManager.MemStringType] + " [FFF5E6]" + cnt + CSingleton<CStringManager>.GetInst.GetString(980);
                            if (!MemIsAllRecive)
                            {
                                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                                        CSingleton<CStringManager>.GetInst.GetString(972),
                                            str,
                                            CSingleton<CStringManager>.GetInst.GetString(836),
                                            string.Empty, string.Empty, string.Empty, null, null, false, true, false);
                            }
                        }
                        else
                        {

                        }
                   }
                    break;
                case eMailItemType.ItemGacha:
                    {
                        string str = string.Empty;
                        // This branch has no MemIsAllRecive check, so the gained-item popup opens
                        // even during a bulk claim. Type 1 passed to SetData marks an item,
                        // against 0 for a soldier below.
                        if (ack.ItemData.item_pk > 0)
                        {
                            CItem tempItem = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ItemData, true);
                            CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(tempItem, true);

                            (INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(1, ack.ItemData.item_code);
                            INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup",null);
                        }
                        else
                        {

                        }
                    }
                    break;
                case eMailItemType.SoldierGacha:
                    {
                        string str = string.Empty;
                        if (ack.SoldierData.soldier_pk > 0)
                        {
                            // Registers the soldier with its pk, code, level and enchant from the
                            // reply before the popup shows it by code.
                            CSingleton<CSoldierDataManager>.GetInst.InputData(ack.SoldierData.soldier_pk, (uint)ack.SoldierData.soldier_code, false, (uint)ack.SoldierData.level, (uint)ack.SoldierData.enchant, true);

                            if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIGetItemPopup"))
                            {
                                (INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(0, ack.SoldierData.soldier_code);
                                INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup",null);
                            }

                        }
                        else
                        {

                        }
                    }
                    break;
                case eMailItemType.Gallon:
                    {
                        int number = 0;
                        number = ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerGallon;
                        CSingleton<CPlayerManager>.GetInst.PlayerGallon = ack.Value;
                        if (!MemIsAllRecive)
                        {
                            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                                CSingleton<CStringManager>.GetInst.GetString(972),
                                    CSingleton<CStringManager>.GetInst.GetString(973) + number + CSingleton<CStringManager>.GetInst.GetString(2173),
                                    CSingleton<CStringManager>.GetInst.GetString(836),
                                    string.Empty, string.Empty, string.Empty, null, null, false, true, false);
                        }
                    }
                    break;
            }

            // Removal comes after the rewards are applied, and it happens whatever branch ran
            // above.
            if (MemMailDataList.ContainsKey(ack.Mailbox_pk))
            {
                MemMailDataList.Remove(ack.Mailbox_pk);
            }
            else
            {
                //없음
                //로그인 및 회원가입에서는 이함수가 사용되어서 크래쉬가 남
            }

            // In bulk mode the answered pk leaves the queue. If any remain, the next send waits
            // for Update. The last reply instead opens the summary with the summed totals and
            // resets all bulk state. AllResultData is set to null here, and AllRecieveMail creates
            // a new one.
            if (MemIsAllRecive)
            {
                    MemReciveList.Remove(ack.Mailbox_pk);
                    CLog.LogC("MemReciveList.Count = " + MemReciveList.Count);

                    if (0 < MemReciveList.Count)
                    {
                        //다수의 받기의 경우 보내기 실수 방지위해 시간을 조금 둔다
                        MemDelayUpdate = true;
                    }
                    else
                    {
                        //종결
                        CSingleton<CPopupManager>.GetInst.OpenPopup(CSingleton<CStringManager>.GetInst.GetString(972), CSingleton<CStringManager>.GetInst.GetString(836), AllResultData, null);                  
                        

                        MemReciveList.Clear();
                        AllResultData = null;
                        MemIsAllRecive = false;
                        MemDelayUpdate = false;
                        MemDelayTime = 0f;
                    }
            }


            // Unlike SetMailData, this refreshes the window whenever it is registered, open or
            // not.
            if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIMailBoxWin"))
            {
                (INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"] as CNGUIMailBoxWin).SetScrollData();
                (INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"] as CNGUIMailBoxWin).SetTab();
            }

            // During a bulk claim the loading screen stays up. The last reply has already cleared
            // MemIsAllRecive above, so that reply is the one that closes it.
            if(!MemIsAllRecive)
                CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

            // Updates the top bar's new-mail marker after every handled reply.
            CSingleton<CTopBarManager>.GetInst.SetMailNew();
        }

        /// <summary>
        /// Starts a bulk claim. Only Key, Cash, Gold, Honor, Item and Gallon rewards are summed and
        /// queued; mail of other types is left in the mailbox. For example, gold mails of 100 and
        /// 50 plus a key mail of 3 give MemGoldvalue 150, MemKeyvalue 3 and a queue of three pks.
        /// Only the first request is sent here.
        /// </summary>
        public void AllRecieveMail(List<SMailData> maillist)
        {
            List<long> tempmaillist = new List<long>();

            // A finished bulk claim leaves this null. A non-null object is reused, so its totals
            // keep adding up.
            if (AllResultData == null)
                AllResultData = new CAllResultData();

            foreach (SMailData data in maillist)
            {
                CMailRewardData reward = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)data.RewardCode);
                switch ((eMailItemType)reward.Type)
                {
                    case eMailItemType.Key:
                        {
                            AllResultData.MemKeyvalue += reward.TypeValue;
                            tempmaillist.Add(data.Pk);
                        }
                        break;
                    case eMailItemType.Cash:
                        {
                            AllResultData.MemCashvalue += reward.TypeValue;
                            tempmaillist.Add(data.Pk);
                        }
                        break;
                    case eMailItemType.Gold:
                        {
                            AllResultData.MemGoldvalue += reward.TypeValue;
                            tempmaillist.Add(data.Pk);
                        }
                        break;
                    case eMailItemType.Honor:
                        {
                            AllResultData.MemHonorvalue += reward.TypeValue;
                            tempmaillist.Add(data.Pk);
                        }
                        break;
                    case eMailItemType.Item:
                        {
                            // For item rewards, TypeValue is the item code and ItemCount is the
                            // amount added to the total.
                            CItemData itemdata = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)reward.TypeValue);
                            if (AllResultData.MemItemCnt.ContainsKey(itemdata.ItemName[(int)CStringManager.MemStringType]))
                            {
                                AllResultData.MemItemCnt[itemdata.ItemName[(int)CStringManager.MemStringType]] += reward.ItemCount;
                            }
                            else
                            {
                                AllResultData.MemItemCnt.Add(itemdata.ItemName[(int)CStringManager.MemStringType], reward.ItemCount);
                            }
                            tempmaillist.Add(data.Pk);
                        }
                        break;
                    case eMailItemType.Gallon:
                        {
                            AllResultData.MemGallonvalue += reward.TypeValue;
                            tempmaillist.Add(data.Pk);
                        }
                        break;
                }
            }

            // With nothing to claim, the method returns before touching MemReciveList or
            // MemIsAllRecive.
            if (tempmaillist.Count <= 0)
                return;
            
            MemReciveList = tempmaillist;
            MemIsAllRecive = true;
            // Later requests are sent from Update, each after ReciveMail has handled the previous
            // reply.
            CSingleton<ServerManager>.GetInst.SendReciveMail(MemReciveList[0]);
        }

        public int GetMailCnt()
        {
            return MemMailDataList.Count;
        }

        public override void DestroyInst()
        {
            base.DestroyInst();            
        }

        /// <summary>
        /// Counts frame time only while a bulk claim is waiting. After 0.2 s it sends the queue
        /// head, which ReciveMail has already moved to the next pk. For example, after the reply
        /// for A with the queue at [B, C], B is sent next.
        /// </summary>
        public void Update()
        {
            if (MemDelayUpdate)
            {
                MemDelayTime += Time.deltaTime;
                if (MemDelayTime >= 0.2f)
                {
                    CLog.LogC("메일받기 딜레이 끝남");
                    CSingleton<ServerManager>.GetInst.SendReciveMail(MemReciveList[0]);
                    MemDelayTime = 0f;
                    MemDelayUpdate = false;
                }
            }
        }

        /// <summary>
        /// Tells whether the pk is still in the local mailbox, that is, loaded and not yet claimed.
        /// </summary>
        public bool CheckMailPk(long pk_)
        {
            return MemMailDataList.ContainsKey(pk_);
        }

    }
