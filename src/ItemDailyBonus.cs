/*
 * One day's cell in the daily bonus panel. Init fills the day label, the amount text and the icon
 * for the bonus type. SetData then shows the cell as claimed, claimable or locked from the panel's
 * counters.
 */
using UnityEngine;

public class ItemDailyBonus : MonoBehaviour
{
	public int index;
	public UISprite spriteLock;
	public UILabel labelDay;
	public UILabel labelCount;
	public UISprite spriteIcon;
	public UISprite spriteFrame;
	public UISprite spriteCheckMark;
    public UISprite spriteIconDay2Gold;
	
	public void Init( int index2, string count, PanelDailyBonus.BonusType type )
	{
		this.index = index2;
		// The index is zero-based, so index 0 shows Day 1.
		labelDay.text = "Day "+(index2+1);
		labelCount.text = count;
        // Hidden first, so the gold icon shows only when the type is gold.
        if (spriteIconDay2Gold!=null)
        { spriteIconDay2Gold.enabled = false; }
		switch( type )
		{
            case PanelDailyBonus.BonusType.gold:
                // When assigned, the dedicated gold icon replaces the main icon.
                if (spriteIconDay2Gold != null)
                {
                    spriteIconDay2Gold.width = 30;
                    spriteIconDay2Gold.height = 30;
                    spriteIconDay2Gold.spriteName = "jinbi";
                    spriteIconDay2Gold.enabled = true;
                    spriteIcon.enabled = false;
                }
                else
                {
                    spriteIcon.width = 30;
                    spriteIcon.height = 30;
                    spriteIcon.spriteName = "jinbi";
                }
                break;
			case PanelDailyBonus.BonusType.diamond:
                spriteIcon.width = 29;
                spriteIcon.height = 27;
				spriteIcon.spriteName = "zuanshi";
				break;
            case PanelDailyBonus.BonusType.grenade:
                spriteIcon.width = 32;
                spriteIcon.height = 40;
                spriteIcon.spriteName = "shoulei";
				break;
            case PanelDailyBonus.BonusType.bloodDrug:
                spriteIcon.width = 47;
                spriteIcon.height = 46;
                spriteIcon.spriteName = "yaobao";
				break;
            // Weapon leaves the icon as it was set on the object.
            case PanelDailyBonus.BonusType.weapon:
				break;
		}
	}
	
	public void SetData( int bonusIndex, int bonusAlreadyGotIndex )
	{
        // A value of -1 marks cells up to bonusAlreadyGotIndex, inclusive, as claimed and the rest
        // as locked.
        if(bonusIndex ==-1)
        {
            spriteCheckMark.enabled = false;
            if (index <= bonusAlreadyGotIndex)
            {
                spriteLock.enabled = false;
                labelDay.color = Constant.colorGreen;
                spriteFrame.color = Color.yellow;
                spriteCheckMark.enabled = true;
            }
            else 
            {
                spriteLock.enabled = true;
                labelDay.color = Color.white;
                spriteFrame.color = Color.white;
                spriteCheckMark.enabled = false;
            }
            return;
        }
		// Wraps into the 7-day cycle: a bonusIndex of 9 becomes 2, so cells 0 and 1 show claimed,
		// cell 2 claimable and cells 3 to 6 locked.
		bonusIndex %= 7;
		if( index < bonusIndex )//服务器认为这个item已经被领取过了
		{
			spriteLock.enabled = false;
			labelDay.color = Constant.colorGreen;
			spriteFrame.color = Color.yellow;
			spriteCheckMark.enabled = true;
		}
		else if( index == bonusIndex )//这个item是可以领取的
		{
			// A claimable cell differs from a claimed one by its white frame and missing check
			// mark.
			spriteLock.enabled = false;
			labelDay.color = Constant.colorGreen;
			spriteFrame.color = Color.white;
			spriteCheckMark.enabled = false;
		}
		else
		{
			spriteLock.enabled = true;
			labelDay.color = Color.white;
			spriteFrame.color = Color.white;
			spriteCheckMark.enabled = false;
		}
	}
}
