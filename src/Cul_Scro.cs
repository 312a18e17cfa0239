/*
 * Drives a pager of up to three pages from this object's x offset each frame. The page index and
 * the fractional progress both come from -x divided by the 720 in witdh. The two pages on either
 * side of that point are scaled between 1 and 2, and their pictures between pic_scale_val and 1.
 * Labels are placed at 1.5 times the offset, so they move faster than the pages.
 */
using UnityEngine;

public class Cul_Scro : MonoBehaviour {

	public GameObject[] page_obj;
	public GameObject[] pbj_pic;
	public GameObject[] labels;
	public float pic_scale_val=0.7f;
	float witdh=720;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		pageMove ();
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].transform.localPosition = new Vector3((transform.localPosition.x + (witdh * i)) *1.5f, labels[i].transform.localPosition.y, 0);
        }
	}

	void pageMove(){
		// Example: x = -360 gives index 0 and scal_val 0.5, so pages 0 and 1 both get scale 1.5.
		// The clamps in objScale and picScale keep the results in range.
		int index = (int)(-transform.localPosition.x / witdh);

		

		float scal_val = -transform.localPosition.x / witdh;

		switch (index) {
		case 0:
			objScale(2 - scal_val, 0);
			objScale(1 + scal_val, 1);

			picScale(1 - (1 - pic_scale_val) *Mathf.Abs( scal_val), 0);
			picScale(pic_scale_val + (1 - pic_scale_val) * scal_val, 1);
			break;
		case 1:
			
			objScale(3- scal_val, 1);
			objScale(scal_val, 2);

			picScale(1- (1 - pic_scale_val) *(scal_val-1), 1);
			picScale(pic_scale_val + (1 - pic_scale_val) *(scal_val-1), 2);
			
			break;
		case 2:
			objScale(scal_val, 2);
			objScale(3 - scal_val, 1);

			picScale(1 - (1 - pic_scale_val) * (scal_val-2), 2);
			picScale(pic_scale_val + (1 - pic_scale_val) * (scal_val-2), 1);
			break;
		}

	}

    /** 设置对应放大的物体缩放
     * */
	void objScale(float scale ,int index){

		if (index >= page_obj.Length || index < 0) {
			return;
		}
		
		if (scale < 1) {
			scale = 1;
		} else if (scale > 2) {
			scale = 2;
		}

		
		page_obj [index].transform.localScale = new Vector3 (scale, scale, scale);

	}


    /** 设置图片的比例
     * */
	void picScale(float scale ,int index){

		if (index >= pbj_pic.Length || index < 0 ) {
			return;
		}

		if(scale <pic_scale_val){
			scale = pic_scale_val;
		}else if(scale >1){
			scale = 1;
		}

		pbj_pic [index].transform.localScale = new Vector3 (scale, scale, scale);
	}

}
