/*
 * Horizontal pager of four location pages spaced 5.12 apart, with unlock state, level counters and
 * page dots. Press and Move drag the container within -15.36 to 0. Release turns an edge tap into
 * a page step, passes a middle tap to the button under it, or picks a snap target after a drag.
 * Update slides to that target and stores GameLogic.curentLocationNumber on arrival.
 */
using UnityEngine;

public class IF_ContainerLocation : IF_Container
{
	public IF_ButtonColor1x1[] locationButtons;
	public IF_ImageMulti1x1[] locationLocks;
	public IF_Text[] captionNumber;
	public IF_Image1x1[] points;
	private bool _wasMove;
	private float _oldDir;
	private Vector2 _oldPosition=Vector2.zero;
	/// <summary>
	/// Page offset to slide to, as a positive multiple of 5.12; -100 means no slide is pending.
	/// </summary>
	private float _target=-100;


	public void OnEnable() {
		if(size.y>10) {
			return;
		}
		transform.localPosition=new Vector3(-(5.12f*GameLogic.curentLocationNumber), transform.localPosition.y, 0);
		// && binds tighter than ||, so location 1 opens when GetLevelPoints(0, 14) is positive, or
		// when GetLevelPoints(0, 6) is positive in the lite build without Upgrade.WasUnlocked.
		if(APvDZ_Progress.GetLevelPoints(0, 14)>0 || APvDZ_Progress.GetLevelPoints(0, 6)>0 && APvDZ_Platform.isLite && !Upgrade.WasUnlocked()) {
			locationLocks[1].SetIndex(0);
			locationButtons[1].SetDisable(false);
		}
		else {
			locationLocks[1].SetIndex(1);
			locationButtons[1].SetDisable(true);
		}
		if(APvDZ_Progress.GetLevelPoints(1, 14)>0 || APvDZ_Progress.GetLevelPoints(0, 6)>0 && APvDZ_Platform.isLite && !Upgrade.WasUnlocked()) {
			locationLocks[2].SetIndex(0);
			locationButtons[2].SetDisable(false);
		}
		else {
			locationLocks[2].SetIndex(1);
			locationButtons[2].SetDisable(true);
		}
		for(int i=0; i<3; i++) {
			int lvl=GameLogic.GetCurentLevelNumber(i);
			if(lvl==0) {
				// A zero counter shows 15 when GetLevelPoints(i, 14) is positive outside the lite
				// build or after Upgrade.WasUnlocked, and 7 when GetLevelPoints(i, 6) is positive
				// in the lite build before it.
				if((!APvDZ_Platform.isLite || Upgrade.WasUnlocked()) && APvDZ_Progress.GetLevelPoints(i, 14)>0) {
					lvl=15;
				}
				if(APvDZ_Platform.isLite && !Upgrade.WasUnlocked() && APvDZ_Progress.GetLevelPoints(i, 6)>0){
					lvl=7;
				}
			}
			captionNumber[i].SetText(lvl.ToString()+"/"+15);
		}
	}
	public override bool HitTest (Vector2 position)
	{
		float y=transform.position.y-_center.y-position.y;
		return (y<size.y*0.5f && y>-size.y*0.5f);
	}

	public override InputElementBase Press (Vector2 position)
	{
		// Presses are ignored while a slide is running.
		if(HitTest(position) && _target<0) {
			_oldPosition=position;
			_wasMove=false;
			return this;
		}
		return null;
	}
	public override bool Move (Vector2 position)
	{
		if(CanProcess()) {
			// A drag starts after 5 pixels of sideways movement, and _oldDir keeps the sign of the
			// last nonzero step for snapping.
			if(_wasMove || Mathf.Abs((_oldPosition-position).x)>5*InputManager.pixelSize) {
				float dif=_oldPosition.x-position.x;
				if(dif!=0) {
					_oldDir=Mathf.Sign(dif);
				}
				transform.localPosition=new Vector3(Mathf.Clamp(transform.localPosition.x-dif, -5.12f*3, 0), transform.localPosition.y, 0);
				_oldPosition=position;
				_wasMove=true;
			}
			return true;
		}
		else {
			return false;
		}
	}
	public override void Release (Vector2 position, Vector2 speed)
	{
		if(!_wasMove) {
			if(position.x>3.32f) {
				// From page k the target is (k+1)*5.12, and a target past page 3 is dropped.
				_target=-(Mathf.Round(transform.localPosition.x/5.12f)-1)*5.12f;
				if(_target>5.12f*3) {
					_target=-100;
				}
			}
			else if(position.x<-3.32f) {
				_target=-(Mathf.Round(transform.localPosition.x/5.12f)+1)*5.12f;
				if(_target<0) {
					_target=-100;
				}
			}
			else {
				IF_ButtonColor1x1 btn=(IF_ButtonColor1x1)base.Press(_oldPosition);
				if(btn!=null) {
					Debug.Log(btn.gameObject.name);
					btn.Release(_oldPosition, Vector2.zero);
				}
			}
		}
		else {
			if(_oldDir<0) {
				// After a rightward finger drag the page rounds toward 0, otherwise away from it:
				// at x -7, Ceil gives page 1 and Floor gives page 2.
				_target=-Mathf.Ceil(transform.localPosition.x/5.12f)*5.12f;
			}
			else {
				_target=-Mathf.Floor(transform.localPosition.x/5.12f)*5.12f;
			}
		}
		base.Release (position, speed);
	}
	public void Update() {
		if(_target>=0) {
			float delta_x=transform.localPosition.x+_target;
			float x=transform.localPosition.x;
			if(delta_x>0) {
				// Moves toward -_target at 20 units per second and clamps on arrival, so it never
				// overshoots; the arrival stores the current location.
				x-=Time.deltaTime*20;
				if(x<=-_target) {
					x=-_target;
					GameLogic.curentLocationNumber=(int)(_target/5.12f);
					_target=-100;
				}
			}
			else if(delta_x<0) {
				x+=Time.deltaTime*20;
				if(x>=-_target) {
					x=-_target;
					GameLogic.curentLocationNumber=(int)(_target/5.12f);
					_target=-100;
				}
			}
			else {
				_target=-100;
				// A frame that starts exactly on the target stores the current location too.
				GameLogic.curentLocationNumber=(int)(-transform.localPosition.x/5.12f);
			}
			transform.localPosition=new Vector3(x, transform.localPosition.y, 0);
		}
		for(int i=0; i<4;i++) {
			// On page k alpha is 1 + k - i, so only dot k stays white; any alpha off 1 by 0.1 or
			// more becomes 0 and that dot turns gray.
			float alpha=Mathf.Max(1-(i+transform.localPosition.x/5.12f), 0);
			if(Mathf.Abs(alpha-1)>=0.1f) {
				alpha=0;
			}
			points[i].SetColor(alpha*Color.white+(1-alpha)*new Color(0.6392157f,0.7098039f,0.7294118f));
		}
	}
}
