/*
 * Entries get each press first through IF_ButtonShop.PressIn; otherwise the press starts a list
 * drag or, on the scroll bar under pos, a direct jump. Release turns an unmoved press into a tap
 * that toggles the entry, collapses the previous one and scrolls the opened one into view, or
 * hands the release speed to inertia. Update rebuilds the layout every frame from offsetList.
 */
using UnityEngine;

/// <summary>
/// Vertical list of shop entries with drag, inertia, a scroll bar and at most one expanded entry
/// (_expanded).
/// </summary>
public class IF_ContainerShop : IF_Container
{
	public IF_ButtonShop[] list;
	public Transform pos;
	private IF_ElementSized _scroller;

	public float offsetList;
	private bool _isScrolling;
	private float _speed;
	private bool _wasMove;
	private IF_ButtonShop _expanded;
	private Vector2 _oldPosition=Vector2.zero;

	/// <summary>
	/// Entry to expand on the next OnEnable; it is reset to -1 on disable.
	/// </summary>
	public int clck=-1;

	public override void Init(Vector2 center, Vector2 size, int depth)
	{
		base.Init(center, size, depth);
		
		_scroller=pos.GetComponent<IF_ElementSized>();
	}
	public void AfterUpgrade() {
		for(int i=0; i<list.Length; i++) {
			list[i].OnEnableM();
		}
	}
	public void Update() {
		_speed*=0.95f;
		offsetList+=_speed*Time.deltaTime;
		// Content height minus the 3.34 visible band: 10 collapsed entries give -(8.82+0.94-3.34)
		// = -6.42, the lowest allowed offsetList.
		float limit=-(0.98f*(list.Length-1)+((_expanded!=null && _expanded.isSmall>0.5f)?_expanded.size.y:0.94f)-3.34f);
		offsetList=Mathf.Clamp(offsetList, limit, 0);
		// The bar moves from 0 down to -2.22 as offsetList goes from 0 to limit.
		pos.localPosition=-offsetList/limit*2.22f*Vector3.up;
		float y=offsetList;
		for(int i=0; i<list.Length; i++) {
			list[i].transform.localPosition=-Vector3.up*y;
			// Each entry takes 0.98, plus size.y minus smallSize when expanded.
			y+=0.98f+list[i].isSmall*(list[i].size.y-list[i].smallSize);
		}
	}
	public override InputElementBase Press (Vector2 position)
	{

		_isScrolling=false;
		if(HitTest(position)) {
			foreach (Transform child in this.transform) {
				InputElementBase element=child.GetComponent<InputElementBase>();
				if(element!=null) {
					element=((IF_ButtonShop)element).PressIn(position);
					if(element!=null) {
						return element;
					}
				}
			}
			if(InputManager.Interface.specHint[4].renderer.enabled) {
				return null;
			}
			_oldPosition=position;
			_wasMove=false;
			_speed=0;
			return this;
		}
		else if(_scroller.HitTest(position) && !InputManager.Interface.specHint[4].renderer.enabled) {
			_isScrolling=true;
			_speed=0;
			return this;
		}
		return null;
	}
	public override bool Move (Vector2 position)
	{
		if(CanProcess()) {
			if(_isScrolling) {
				float y=-_scroller.GetCenter().y-position.y;
				float limit=-(0.98f*(list.Length-1)+((_expanded!=null && _expanded.isSmall>0.5f)?_expanded.size.y:0.94f)-3.34f);
				// Maps the pointer height against the bar center straight to an offset.
				offsetList=limit/2.22f*y;
				return true;
			}
			if(_wasMove || Mathf.Abs((_oldPosition-position).y)>0.05f) {
				offsetList+=_oldPosition.y-position.y;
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
		if(_isScrolling) {
		}
		else if(!_wasMove) {
			IF_ButtonShop btn=(IF_ButtonShop)base.Press(_oldPosition);
			if(btn!=null) {
				btn.Release(_oldPosition, Vector2.zero);
				if(_expanded!=null && _expanded!=btn && _expanded.isSmall>0.5f) {
					_expanded.Click();
				}
				if(btn.isSmall>0.5f) {
					_expanded=btn;
					Update();
					// Shifts the list so the opened entry lies between 0 and -3.34.
					if(_expanded.transform.position.y>0) {
						offsetList+=_expanded.transform.position.y;
					}
					else if(_expanded.transform.position.y-_expanded.size.y+3.34f<0) {
						offsetList+=_expanded.transform.position.y-_expanded.size.y+3.34f;
					}
				}
				else {
					_expanded=null;
				}
			}
		}
		else {
			_speed=-speed.y;
		}
		base.Release (position, speed);
	}
	public void OnEnable() {
		offsetList=0;
		_expanded=null;
		for(int i=0; i<list.Length; i++) {
			IF_ButtonShop shop=list[i];
			shop.OnEnableM();
			if(i==clck) {
				_expanded=shop;
				_expanded.Click();
				// Update places the entries first, so the visibility check uses their current
				// positions.
				Update();
				if(_expanded.transform.position.y>0) {
					offsetList+=_expanded.transform.position.y;
				}
				else if(_expanded.transform.position.y-_expanded.size.y+3.34f<0) {
					offsetList+=_expanded.transform.position.y-_expanded.size.y+3.34f;
				}
			}
		}
		_speed=0;
	}
	public override void OnDisable ()
	{
		base.OnDisable ();
		clck=-1;
	}
	public override void ScrollWheel (float scrollWheel)
	{
		// Wheel steps add speed, which Update then decays by 5% per frame.
		_speed+=scrollWheel*5;
	}
}
