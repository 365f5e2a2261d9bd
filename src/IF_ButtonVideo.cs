/*
 * Video entry laid out like IF_ButtonShop but without texts or lock images; it keeps the collapsed
 * height set in Init. It is shown only while AdsSdkController.CanShowVideo(false) allows it.
 * OnEnable, Init, Click and OnEnableM each re-check that call and switch the renderers of the
 * element and its label. OnEnableM also picks between the inactive and disabled UV rectangles from
 * Upgrade and APvDZ_Progress state.
 */
using UnityEngine;

public class IF_ButtonVideo : IF_ButtonColor3x3
{
	public Rect inactiveRect;
	public Rect disabledRect;
	public IF_ButtonColor3x1 button;
	public IF_Text buttonText;

	public float isSmall;
	public float smallSize=94;
	private bool _isSmall=true;
	public int index=-1;

	/// <summary>
	/// Upgrade entity checked for entries 0 to 6.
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

	public override void OnEnable () {
		base.OnEnable ();
		// Hides both the element and its label when no video can be shown, and shows them again
		// otherwise.
		if(!AdsSdkController.CanShowVideo(false)) {
			if(buttonText!=null && buttonText.renderer!=null) {
				buttonText.renderer.enabled=false;
			}
			if(this.renderer!=null) {
				this.renderer.enabled=false;
			}
		}
		else {
			if(buttonText!=null && buttonText.renderer!=null) {
				buttonText.renderer.enabled=true;
			}
			if(this.renderer!=null) {
				this.renderer.enabled=true;
			}
		}
	}

	public override void Init(Vector2 center, Vector2 size, int depth)
	{

		base.Init(center, size, depth);
		// Converted to units before SetSize so the entry starts collapsed.
		smallSize*=UNITS_PER_PIXEL;

		SetSize(smallSize);
		if(button!=null) {
			button.SetDisable(true);
		}
		if(buttonText!=null) {
			// The label is switched on here, then switched off again just below when no video can
			// be shown.
			buttonText.renderer.enabled=true;
		}

		SetRectUV(inactiveRect);
		if(!AdsSdkController.CanShowVideo(false)) {
			if(buttonText!=null) {
				buttonText.renderer.enabled=false;
			}
			this.renderer.enabled=false;
		}
	}
	private void SetRectUV(Rect rect) {
		Rect temp=rect;
		// Same corner split as IF_ButtonShop.SetRectUV: each corner piece gets the share of the
		// rect outside the middle slice.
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
		// Shown only while a video can be shown, checked before the early return below.
		bool canShow=AdsSdkController.CanShowVideo(false);
		if(buttonText!=null) {
			buttonText.renderer.enabled=canShow;
		}
		this.renderer.enabled=canShow;

		if(smallSize>1) {
			return;
		}
		if(index==0 && InputManager.Interface.specHint[4].renderer.enabled) {
			if(_isSmall) {
				Click();
			}
		}
		else if(!_isSmall) {
			Click();
		}
		SetRectUV(inactiveRect);
		
		// Only picks between inactive and disabled UVs with the same rules as IF_ButtonShop.
		if(index<7) {
			int ueIndex=ue_list[index];
			int val=Upgrade.GetValue((UPGRADE_ENTITY)ueIndex);
			if(val<0) {
				SetRectUV(disabledRect);
			}
		}
		else if(index<13) {
			if(Upgrade.GetSpec(2-(index-7)/2)<0) {
				SetRectUV(disabledRect);
			}
		}
		else if(index==13) {
			if(Upgrade.GetSpec(0)<0 || Upgrade.GetSpec(1)<0 || Upgrade.GetSpec(2)<0) {
				SetRectUV(disabledRect);
			}
		}
		else if(index==26) {
			if(APvDZ_Progress.GetLevelPoints(0, 2)<=0) {
				SetRectUV(disabledRect);
			}
			else {
				bool flag=false;
				for(int a=0;a<7;a++) {
					if(Upgrade.GetValue((UPGRADE_ENTITY)a)<2) {
						flag=true;
						break;
					}
				}
				if(!flag) {
					SetRectUV(disabledRect);
				}
			}
		}
		else if(index==27) {
			if(Upgrade.IsAddDamage()) {
				SetRectUV(disabledRect);
			}
		}
	}
	private void SetSize(float value) {
		// Moves vertices 8 to 15 so the height from vertex 1 down to vertex 8 becomes value.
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
		// Re-runs OnEnable after the base click, so visibility follows CanShowVideo after every
		// click.
		base.Click ();
		OnEnable();
	}
	public override bool HitTest (Vector2 position)
	{
		Vector3 pos=this.transform.position;
		Vector2 delta=new Vector2(pos.x+_center.x, pos.y-_center.y)-position;
		// Counts a hit only inside the top smallSize strip while _isSmall is true, which it always
		// is in this class.
		return (delta.x<size.x*0.5f && delta.x>-size.x*0.5f && delta.y<size.y*0.5f-(_isSmall?(size.y-smallSize):0) && delta.y>-size.y*0.5f);
	}
	public override InputElementBase Press (Vector2 position)
	{

		// There is no lock or sold-out check here; presses are ignored only while specHint[4] is
		// visible.
		if(!InputManager.Interface.specHint[4].renderer.enabled) {
			return base.Press (position);
		}
		return null;
	}
	public InputElementBase PressIn(Vector2 position) {
		// Child elements get the press first, and the first one that accepts it is returned.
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
