/*
 * Tracks a horizontally scrolling carousel of 27 models and shows the localized name of the
 * centred one. During a drag it hides the label, disables dragObj's collider and clears
 * Globe.InModelButtonEnable. Once the spring target is within 200 units, it moves the bobbing
 * tween onto the newly centred item, updates the label and slides the label back in.
 * modelNameIndex turns the panel's x into an item index and stores it in Globe.modelCurrentIndex.
 */
using UnityEngine;
using System.Collections.Generic;
public class ShowModelName : MonoBehaviour {
	private UIScrollView scr;
	private SpringPanel sp ;
	public GameObject grid;
	public bool b_dragging;
	public GameObject label_obj;
	UILabel label_name;
	public GameObject dragObj;
	string[] nameStr = {"直榫","现代榫","现代榫","现代榫","现代榫","圆材角接合","挖烟袋锅","十字枨","三材接合",	"银锭榫","龙凤榫","抹头","燕尾榫","攒边装板","攒边装板","揣揣榫","揣揣榫","方材丁字形接合","方材丁字形接合","攒接卍字","粽角榫","裹腿枨","插肩榫","夹头榫","四面平","抱肩榫","楔钉榫"};
	int index = 0;
	int animotion_index = 0;
	public float moveSpeed;
	public float speed = 10f;
	List<string> nameList = new List<string>();
	List<Transform> itemList = new List<Transform>();
	// Use this for initialization
	void Start () {
		scr = transform.GetComponent<UIScrollView>();
		sp = transform.GetComponent<SpringPanel>();
		nameList.AddRange(nameStr);		
		label_name = label_obj.GetComponent<UILabel>();
		
		Transform simple = transform.GetChild(0);
		for (int i = 0; i < simple.childCount; i++) {
			Transform child = simple.GetChild (i);
			itemList.Add(child);
		}
		addComponetTo(itemList[index].GetChild(0).gameObject);
		label_name.text = Localization.Get(nameList[0]);
	}
	
	// Update is called once per frame
	void Update () {
		float targetX = sp.target.x;
		// This is the gap in magnitude between the spring's target and the current position. A gap
		// under 20 counts as settled and turns the collider and button back on.
		float moveX = Mathf.Abs(targetX)-Mathf.Abs(transform.localPosition.x);
		moveSpeed = Mathf.Abs(moveX);
		
		if(scr.isDragging)
		{
			if(!b_dragging)
			{
				dragObj.collider.enabled = false;
				iTween.Stop(label_obj);
				iTween.MoveTo(label_obj,iTween.Hash("time",0.5f,"islocal",true,"position",new Vector3(0,-570,0))); 
				TweenAlpha.Begin(label_obj,0.3f,0);
				// Remembers which item carries the bob tween, so the tween can be taken off after
				// the drag.
				animotion_index = index;
				Globe.InModelButtonEnable = false;
			}
			b_dragging = true;
		}
		else
		{
			if(Mathf.Abs(moveX)<200)
			{
				if(b_dragging && modelNameIndex() !=	animotion_index)
				{
					GameObject split_1 = itemList[animotion_index].GetChild(0).gameObject;
					
					destroyComponet(split_1);
					// The item that lost its tween is reset to zero so it does not stay mid-bob.
					split_1.transform.localPosition = Vector3.zero;
					addComponetTo(itemList[modelNameIndex()].GetChild(0).gameObject);
					// index here was set by the modelNameIndex call just above.
					label_name.text = Localization.Get(nameList[index]);
				}
				// show name 
				if(b_dragging)
				{
					iTween.Stop(label_obj);
					iTween.MoveTo(label_obj,iTween.Hash("time",0.5f,"islocal",true,"position",new Vector3(0,-520,0)));
					TweenAlpha.Begin(label_obj,0.3f,1);
				}
				if(moveSpeed<20)
				{
					dragObj.collider.enabled = true;
					Globe.InModelButtonEnable = true;
				}
				b_dragging = false;
			}
		}
		modelNameIndex();
	}
	public void showNameLabel()
	{
		iTween.Stop(label_obj);
		iTween.MoveTo(label_obj,iTween.Hash("time",0.5f,"islocal",true,"position",new Vector3(0,-520,0)));
		TweenAlpha.Begin(label_obj,0.3f,1);
		b_dragging = true;
		Globe.InModelButtonEnable = true;
	}
	void OnGUI()
	{
	}
	void destroy()
	{
		Debug.Log("destroy");
	}
	int modelNameIndex()
	{
		//720= 360(watch off ) + 360(off center)		
		float _m_val = transform.localPosition.x/720f;
		// Each item spans 720 units of x; adding or subtracting 0.5 before truncating rounds to
		// the nearest item. For example, x -1500 gives -2.58, which truncates to -2 and becomes
		// index 2, while x 1500 gives 2.58, which truncates to 2 and becomes index 25.
		if(_m_val>0)
		{
			_m_val = _m_val+0.5f;
		}else if(_m_val<0)
		{
			_m_val = _m_val-0.5f;
		}		
		//27 is all count of items
		index = (int)_m_val%27;
		// Negative x counts forward from 0 and positive x counts back from 27; a result of 0 stays
		// 0.
		if(index<0)
		{
			index = Mathf.Abs(index);
		}else if(index>0)
		{
			index = 27-index;
		}	
		Globe.modelCurrentIndex = index;
		return index;
	}
	
	void addComponetTo(GameObject obj)
	{		
		// Bobs the model 25 units up and back in a 1.5 s ping-pong; destroyComponet removes the
		// tween when focus moves on.
		obj.AddComponent<TweenPosition>();
		TweenPosition _tp=obj.GetComponent<TweenPosition>();
		_tp.duration = 1.5f;
		_tp.from = Vector3.zero;
		_tp.to = new Vector3(0,25,0);
		_tp.style = UITweener.Style.PingPong;
		_tp.ignoreTimeScale = true;
		_tp.animationCurve = AnimationCurve.EaseInOut(0f,0f,1f,1f);
		_tp.delay = 0.1f;
	}
	
	void destroyComponet(GameObject obj)
	{
		TweenPosition _tp=obj.GetComponent<TweenPosition>();
		Destroy(_tp);
	}
	
	public void setName(int ind)
	{
		// Sets the label and the shared index directly, without moving the scroll.
		label_name.text = Localization.Get(nameList[ind]);
		Globe.modelCurrentIndex = ind;
	}
}
