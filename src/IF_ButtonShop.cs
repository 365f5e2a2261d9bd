/*
 * Shop list entry that fills its texts from ShopDesc, shows lock, sold-out and arrow frames from
 * Upgrade and APvDZ_Progress, and folds between a short strip and its full height. Init fills the
 * texts and trims the height once, and OnEnableM later re-reads the same state and picks the
 * inactive or disabled UV rectangle. Click swaps between the two sizes through SetSize and
 * SetRectUV. IF_ContainerShop lays the entries out from isSmall, size and smallSize.
 */
using UnityEngine;

public class IF_ButtonShop : IF_ButtonColor3x3
{
	public Rect inactiveRect;
	public Rect disabledRect;
	public IF_ImageMulti1x1 icon;
	public IF_Text caption;
	public IF_Text description;
	public IF_Text descriptionFull;
	public IF_Text price;
	public IF_ImageMulti1x1 arrow;
	public IF_ImageMulti1x1 locked;
	public IF_ButtonColor3x1 button;
	public IF_Text buttonText;
	public IF_ImageMulti1x1 soldOut;

	/// <summary>
	/// 1 while expanded and 0 while collapsed; IF_ContainerShop scales each entry's extra height by
	/// it and tests it against 0.5.
	/// </summary>
	public float isSmall;
	/// <summary>
	/// Given in pixels and turned into units by Init; OnEnableM does nothing while it is still
	/// above 1.
	/// </summary>
	public float smallSize=94;
	private bool _isSmall=true;
	/// <summary>
	/// 0 to 6 are upgrade entries, 7 to 13 spec-locked entries, 14 to 25 plain entries, and 26 and
	/// up special entries.
	/// </summary>
	public int index=-1;

	/// <summary>
	/// Upgrade entity shown by entries 0 to 6, one per index.
	/// </summary>
	public static int[] ue_list=new int[] {
		(int)UPGRADE_ENTITY.SWORD,
		(int)UPGRADE_ENTITY.CLOUD,
		(int)UPGRADE_ENTITY.DEVIL,
		(int)UPGRADE_ENTITY.DRAGON,
		(int)UPGRADE_ENTITY.ICYTOWER,
		(int)UPGRADE_ENTITY.MJOLNIR,
		(int)UPGRADE_ENTITY.EYE
	};

	public override void Init(Vector2 center, Vector2 size, int depth)
	{
		if(index<7) {
			// Each upgrade has two ShopDesc entries, and the second is used once the value is
			// above 0, so index 3 with value 1 reads entry 7.
			int listIndex=index*2;
			int ueIndex=ue_list[index];
			int val=Upgrade.GetValue((UPGRADE_ENTITY)ueIndex);
			// A negative value means locked (lock frame 0, arrow frame 2), and a value above 1
			// means sold out.
			if(val>=0) {
				icon.index = val;
			}
			if(val>0) {
				listIndex++;
				if(val>1) {
					soldOut.index=1;
					arrow.index=2;
				}
			}
			else if(val<0) {
				locked.index=0;
				arrow.index=2;
			}
			
			price.text=ShopDesc.list[listIndex].price;
			// The text needs at least three lines: the caption, the short description, then the
			// rest joined back with newlines as the full description.
			string[] strList=ShopDesc.list[listIndex].description[(int)Localization_APvDZ.language].Split(new char[] {'\n'});
			caption.text=strList[0];
			description.text=strList[1];
			string strFull=strList[2];
			for(int x=3;x<strList.Length;x++) {
				strFull+="\n"+strList[x];
			}
			descriptionFull.text=strFull;

			// Drops 32 for each line below six, so a four-line text trims 64.
			this.size.y-=32*(4-strList.Length+2);
			this.stretchSize.y-=32*(4-strList.Length+2);
		}
		else if(index<26) {
			// Entries 7 to 25 read ShopDesc 14 to 32, right after the fourteen upgrade texts.
			price.text=ShopDesc.list[index+7].price;
			string[] strList=ShopDesc.list[index+7].description[(int)Localization_APvDZ.language].Split(new char[] {'\n'});
			caption.text=strList[0];
			description.text=strList[1];
			if(descriptionFull!=null) {
				string strFull=strList[2];
				for(int x=3;x<strList.Length;x++) {
					strFull+="\n"+strList[x];
				}
				descriptionFull.text=strFull;
			}

			this.size.y-=32*(4-strList.Length+2);
			this.stretchSize.y-=32*(4-strList.Length+2);

			if(index<13) {
				// Entries 7 and 8 need spec 2, 9 and 10 need spec 1, and 11 and 12 need spec 0.
				locked.SetIndex(Upgrade.GetSpec(2-(index-7)/2)>=0?1:0);
			}
			else if(index==13) {
				// Entry 13 needs all three specs to be non-negative.
				locked.SetIndex((Upgrade.GetSpec(0)>=0 && Upgrade.GetSpec(1)>=0 && Upgrade.GetSpec(2)>=0)?1:0);
			}
		}
		else {
			price.text=ShopDesc.list[index].price;
			string[] strList=ShopDesc.list[index].description[(int)Localization_APvDZ.language].Split(new char[] {'\n'});
			caption.text=strList[0];
			description.text=strList[1];
			if(descriptionFull!=null) {
				string strFull=strList[2];
				for(int x=3;x<strList.Length;x++) {
					strFull+="\n"+strList[x];
				}
				descriptionFull.text=strFull;
			}

			this.size.y-=32*(4-strList.Length+2);
			this.stretchSize.y-=32*(4-strList.Length+2);

			if(index==26) {
				// Opens once GetLevelPoints(0, 2) is positive, and shows sold out when none of
				// upgrade entities 0 to 6 is below 2.
				if(APvDZ_Progress.GetLevelPoints(0, 2)<=0) {
					locked.SetIndex(0);
				}
				else {
					locked.SetIndex(1);
					bool flag=false;
					for(int a=0;a<7;a++) {
						if(Upgrade.GetValue((UPGRADE_ENTITY)a)<2) {
							flag=true;
							break;
						}
					}
					if(!flag) {
						soldOut.index=1;
						arrow.index=2;
					}
				}
			}

		}
		
		base.Init(center, size, depth);
		// Converted after base.Init so that the first SetSize collapses the entry.
		smallSize*=UNITS_PER_PIXEL;

		if(descriptionFull!=null) {
			descriptionFull.renderer.enabled=false;
		}

		SetSize(smallSize);
		if(index<14 || index>25) {
			button.SetDisable(true);
			buttonText.renderer.enabled=false;
		}

		SetRectUV(inactiveRect);
	}
	private void SetRectUV(Rect rect) {
		Rect temp=rect;
		// Each corner takes the share of the rect outside the middle slice: with center.x 0.5 and
		// centerSize.x 0.2, the left and right pieces are each 0.4 wide, and the right one is
		// aligned to xMax.
		temp.width*=center.x-centerSize.x*0.5f;
		temp.height*=center.y-centerSize.y*0.5f;
		Set1x1MeshPartUV(temp, 0);
		temp=rect;
		temp.width*=1-(center.x+centerSize.x*0.5f);
		temp.x=rect.xMax-temp.width;
		temp.height*=center.y-centerSize.y*0.5f;
		Set1x1MeshPartUV(temp, 4);
		temp=rect;
		temp.width*=center.x-centerSize.x*0.5f;
		temp.height*=1-(center.y+centerSize.y*0.5f);
		temp.y=rect.yMax-temp.height;
		Set1x1MeshPartUV(temp, 8);
		temp=rect;
		temp.width*=1-(center.x+centerSize.x*0.5f);
		temp.x=rect.xMax-temp.width;
		temp.height*=1-(center.y+centerSize.y*0.5f);
		temp.y=rect.yMax-temp.height;
		Set1x1MeshPartUV(temp, 12);
		AssignMesh();
	}
	public void OnEnableM() {
		if(smallSize>1) {
			return;
		}
		// With specHint[4] visible, entry 0 is expanded; otherwise an expanded entry collapses
		// before the state is re-read.
		if(index==0 && InputManager.Interface.specHint[4].renderer.enabled) {
			if(_isSmall) {
				Click();
			}
		}
		else if(!_isSmall) {
			Click();
		}
		SetRectUV(inactiveRect);

		if(index<7) {
			int listIndex=index*2;
			int ueIndex=ue_list[index];
			// The frames are reset first because the checks below only ever set them one way.
			soldOut.SetIndex(0);
			arrow.SetIndex(0);
			locked.SetIndex(1);
			int val=Upgrade.GetValue((UPGRADE_ENTITY)ueIndex);
			if(val>=0) {
				icon.SetIndex(val);
			}
			if(val>0) {
				listIndex++;
				if(val>1) {
					soldOut.SetIndex(1);
					arrow.SetIndex(2);
					SetRectUV(disabledRect);
				}
			}
			else if(val<0) {
				locked.SetIndex(0);
				arrow.SetIndex(2);
				SetRectUV(disabledRect);
			}
			
			price.SetText(ShopDesc.list[listIndex].price);
			string[] strList=ShopDesc.list[listIndex].description[(int)Localization_APvDZ.language].Split(new char[] {'\n'});
			caption.SetText(strList[0]);
			description.SetText(strList[1]);
			string strFull=strList[2];
			for(int x=3;x<strList.Length;x++) {
				strFull+="\n"+strList[x];
			}
			if(descriptionFull!=null) {
				descriptionFull.SetText(strFull);
			}

		}
		else if(index<13) {
			if(Upgrade.GetSpec(2-(index-7)/2)<0) {
				locked.SetIndex(0);
				SetRectUV(disabledRect);
				arrow.SetIndex(2);
			}
			else {
				locked.SetIndex(1);
				arrow.SetIndex(0);
			}
		}
		else if(index==13) {
			if(Upgrade.GetSpec(0)<0 || Upgrade.GetSpec(1)<0 || Upgrade.GetSpec(2)<0) {
				locked.SetIndex(0);
				SetRectUV(disabledRect);
				arrow.SetIndex(2);
			}
			else {
				locked.SetIndex(1);
				arrow.SetIndex(0);
			}
		}
		else if(index==26) {
			if(APvDZ_Progress.GetLevelPoints(0, 2)<=0) {
				locked.SetIndex(0);
				SetRectUV(disabledRect);
				arrow.SetIndex(2);
			}
			else {
				locked.SetIndex(1);
				bool flag=false;
				for(int a=0;a<7;a++) {
					if(Upgrade.GetValue((UPGRADE_ENTITY)a)<2) {
						flag=true;
						break;
					}
				}
				if(!flag) {
					soldOut.SetIndex(1);
					arrow.SetIndex(2);
					SetRectUV(disabledRect);
				}
				else {
					soldOut.SetIndex(0);
					arrow.SetIndex(0);
				}
			}
		}
		else if(index==27) {
			if(Upgrade.IsAddDamage()) {
				soldOut.SetIndex(1);
				arrow.SetIndex(2);
				SetRectUV(disabledRect);
			}
			else {
				soldOut.SetIndex(0);
				arrow.SetIndex(0);
			}
		}
		else if(index>13 && index<=18) {
			price.SetText(ShopDesc.list[index+7].price);
		}
	}
	private void SetSize(float value) {
		// Moves vertices 8 to 15 so the height below vertex 1 becomes value; a height of 2 and a
		// value of 0.94 move them up by 1.06.
		float height=_vertices[1].y-_vertices[8].y;
		_vertices[8].y+=height-value;
		_vertices[9].y+=height-value;
		_vertices[10].y+=height-value;
		_vertices[11].y+=height-value;
		_vertices[12].y+=height-value;
		_vertices[13].y+=height-value;
		_vertices[14].y+=height-value;
		_vertices[15].y+=height-value;
		AssignMesh();
	}
	public override void Click () {
		// Entries 14 to 25 never fold.
		if(index>13 && index<26) {
			return;
		}
		if(_isSmall) {
			_isSmall=false;
			button.SetDisable(false);
			buttonText.renderer.enabled=true;
			if(descriptionFull!=null) {
				descriptionFull.renderer.enabled=true;
			}
			arrow.SetIndex(1);
			SetSize(size.y);
			isSmall=1;
			SetRectUV(rect);
			
		}
		else {
			_isSmall=true;
			button.SetDisable(true);
			buttonText.renderer.enabled=false;
			if(descriptionFull!=null) {
				descriptionFull.renderer.enabled=false;
			}
			arrow.SetIndex(0);
			SetSize(smallSize);
			isSmall=0;
			SetRectUV(inactiveRect);
		}
		base.Click ();
	}
	public override bool HitTest (Vector2 position)
	{
		Vector3 pos=this.transform.position;
		Vector2 delta=new Vector2(pos.x+_center.x, pos.y-_center.y)-position;
		// While collapsed, only the top smallSize strip takes hits.
		return (delta.x<size.x*0.5f && delta.x>-size.x*0.5f && delta.y<size.y*0.5f-(_isSmall?(size.y-smallSize):0) && delta.y>-size.y*0.5f);
	}
	public override InputElementBase Press (Vector2 position)
	{
		// The press is ignored when the entry is locked (frame 0), sold out, or while specHint[4]
		// is visible.
		if(locked.index!=0) {
			if(soldOut==null || soldOut.index!=1) {
				if(!InputManager.Interface.specHint[4].renderer.enabled) {
					return base.Press (position);
				}
			}
		}
		return null;
	}
	public InputElementBase PressIn(Vector2 position) {
		// Children such as the buy button get the press first, and the first one that takes it
		// wins.
		foreach (Transform child in this.transform) {
			InputElementBase element=child.GetComponent<InputElementBase>();
			if(element!=null) {
				element=element.Press(position);
				if(element!=null) {
					return element;
				}
			}
		}
		return null;
	}
}
