using UnityEngine;

public class InputZoomInOutCamera : InputState
{
	// Use this for initialization
	void Awake()
	{
		Statetype = InputStateType.Zoom;
	}

	public override void Enter()
	{
	
	}

    // Update is called once per frame
    void Update()
    {
		#if UNITY_ANDROID || UNITY_IPHONE  || UNITY_WP8 || UNITY_WINRT
			if( Input.touchCount != 2 )
			{
				Owner.CurrentZoomFov = 0f;
				Machine.EnableState(InputStateType.Input);
			}
			else if( Input.touchCount == 2 ) 
			{
			
				if( Input.GetTouch( 0).phase == TouchPhase.Began || Input.GetTouch( 0).phase == TouchPhase.Moved )
					{
					if( Input.GetTouch( 1).phase == TouchPhase.Began || Input.GetTouch( 1).phase == TouchPhase.Moved )
					{
						Vector2 curDist = Input.GetTouch(0).position - Input.GetTouch(1).position;
						Vector2 prevDist = ( Input.GetTouch( 0).position - Input.GetTouch( 0).deltaPosition ) -
							( Input.GetTouch( 1).position - Input.GetTouch( 1).deltaPosition );
						
						float distance = curDist.magnitude - prevDist.magnitude;
						Owner.CurrentZoomFov = Mathf.Lerp( Owner.CurrentZoomFov , distance,Time.deltaTime );
						return;
					}		
				}
				Owner.CurrentZoomFov = 0f;
				Machine.EnableState(InputStateType.Input);
			}		
		#endif
    }
} // end of class
