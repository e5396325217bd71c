/*
 * Daily bonus popup for a seven-day reward cycle. Start fills each ItemDailyBonus from the static
 * type and count tables, and GetBonusCount refreshes their state from the Platform counters.
 * ClaimBonus pays the clicked cell's reward only if it is today's cell, advances the counter and
 * closes the panel shortly after.
 */
using UnityEngine;

public class PanelDailyBonus : PopUpWindow
{
	public enum BonusType
	{
		gold,
		diamond,
		grenade,
		bloodDrug,
		weapon,
	}
	
	/// <summary>
	/// Indexed by day of the cycle, and parallel with dailyRewardCount.
	/// </summary>
	public static BonusType[] dailyRewardType=new BonusType[7]{
		BonusType.gold,
		BonusType.weapon,
		BonusType.gold,
		BonusType.grenade,
		BonusType.gold,
		BonusType.bloodDrug,
		BonusType.diamond
	};
	public static int[] dailyRewardCount=new int[7]{2000,1,10000,5,20000,5,300};
    public int countGoldBonusDay2 = 4000;
    public ItemDailyBonus[] itemDailtBonus;
	
	int bonusIndex;
	// Use this for initialization
	void Start ()
	{
		// The tables hold 7 entries, so itemDailtBonus must hold no more than 7 cells.
		for( int i=0; i<itemDailtBonus.Length; i++ ){
			if(i==1)
            {//处理重复情况
                // Day 2 shows gold instead of the weapon when the weapon is already owned and the
                // bonus count is above 6.
                bool isWeaponGot = CommonUtil.GetPlayerPrefsBool("9" + Constant.dailyBonusWeaponID, false);
                if (isWeaponGot&&Platform.GetBonusCount() > 6)
                {
                    itemDailtBonus[i].Init(i, countGoldBonusDay2.ToString(), BonusType.gold);
                }
                else
                {
                    // For the weapon, the count label carries the weapon's outterName.
                    itemDailtBonus[i].Init(i, CommonUtil.weaponObj.weaponInfos[Constant.dailyBonusWeaponID].outterName, dailyRewardType[i]);
                }    
            }
            else
            {
                itemDailtBonus[i].Init(i, dailyRewardCount[i].ToString(), dailyRewardType[i]);
            }
            
        }
	}
	
	public void GetBonusCount()
	{
		bonusIndex = Platform.GetBonusCount();
		// Only the already-got index is wrapped here; bonusIndex is passed raw so SetData can see
		// -1.
		int bonusAlreadyGotIndex = Platform.GetBonusAlreadyGot()%7;
		for( int i=0; i<itemDailtBonus.Length; i++ )
			itemDailtBonus[i].SetData(bonusIndex, bonusAlreadyGotIndex);
	}
	
	public void ClaimBonus( GameObject g )
	{
		bonusIndex = Platform.GetBonusCount()%7;
		
		ItemDailyBonus item = g.GetComponent<ItemDailyBonus>();
		if( item != null )
		{
			CommonUtil.PrintLog(item.index+","+bonusIndex);
			
			// Only today's cell pays out, and clicks on other cells do nothing.
			if( item.index != bonusIndex )
				return;
			
			if( item.index >= 0 )
			{
				Platform.FlurryLogEventMap("View","daily_bonus",""+item.index);
				switch( dailyRewardType[item.index] )
				{
				case BonusType.gold:
					CommonUtil.PlayerPrefsIntPlus("3",dailyRewardCount[item.index]);
					break;
				case BonusType.diamond:
					CommonUtil.PlayerPrefsIntPlus("4",dailyRewardCount[item.index]);
					break;
				case BonusType.grenade:
					CommonUtil.PlayerPrefsIntPlus("5",dailyRewardCount[item.index]);
					break;
				case BonusType.bloodDrug:
					CommonUtil.PlayerPrefsIntPlus("6",dailyRewardCount[item.index]);
					break;
				case BonusType.weapon:
                    // An owned weapon is paid out as countGoldBonusDay2 gold instead.
                    bool flag = CommonUtil.GetPlayerPrefsBool("9" + Constant.dailyBonusWeaponID, false);
					if(flag){//领取重复内容
                        CommonUtil.PlayerPrefsIntPlus("3", countGoldBonusDay2);
						CameraShiftUI.RefreshPanelHead();
                    }else{
                        CommonUtil.SetPlayerPrefsBool("9" + Constant.dailyBonusWeaponID, true);
                        //更新last weapon
                        int lastWeaponID = PlayerPrefs.GetInt("8" + 2, -1);
                        if (lastWeaponID == -1)
                        {
                            PlayerPrefs.SetInt("8" + 2,Constant.dailyBonusWeaponID);
                        }
                    }

					break;
				}
				// The counter advances before the refresh, so the cells show the new state.
				Platform.SetBonusCount ();
				GetBonusCount();
				CameraShiftUI.RefreshPanelHead();
				// The panel closes after 0.8 s, leaving the updated cells briefly visible.
				StartCoroutine( DelayToInvoke.DelayToInvokeDo(
					()=>{
						ClosePanelDailyBonus();
					},
					0.8f
				));
				return;
			}
		}
	}
	
	public void ClosePanelDailyBonus()
	{
		CameraShiftUI.RemoveUIWidget(9);
	}
}
