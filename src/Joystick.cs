using UnityEngine;
using System;


/// <summary>
/// Touch joystick or touchpad drawn with a GUITexture. position holds the stick in [-1, 1] per axis
/// after the dead zone, and OnGUI turns it into debug labels and game state.
/// </summary>
[RequireComponent(typeof(GUITexture))]
[Serializable]
public class Joystick : MonoBehaviour
{

	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, so the state changes in
	/// printINFO run on each of those calls.
	/// </summary>
	public void OnGUI()
	{
		printINFO();

	}
	//--------------------Joystick functions----------------

	static Joystick[] joysticks;                    // A static collection of all joysticks
	/// <summary>
	/// Shared by every instance; the first Update after it is cleared collects all joysticks again.
	/// </summary>
	static bool enumeratedJoysticks = false;
	static float tapTimeDelta = 0.3f;               // Time allowed between taps
	
	public static bool lastMovementX = true;

	public GameObject canv;
	public int countJoys = 1;

	public GameObject selector;

	public bool initialPosition;
	public bool touchPad;
	public Rect touchZone;

	/// <summary>
	/// The left or right block is picked by comparing guiCenter with a third of the screen width
	/// (integer division); a center exactly on that line gets neither block.
	/// </summary>
	public void printINFO(){
		if(guiCenter.x < Screen.width/3){
			
			if(Application.loadedLevelName == "MainMenu" && selector != null){
				GUI.Label(new Rect(Screen.width/20,Screen.height*0.1f,Screen.width/5,Screen.height/10),"<size=8>" + 
					"LEFT_INFO" + "\n" +  
					"" +  "x: " + position.x + 
					"," + "y: " + position.y + "\n Selector x " + selector.transform.localPosition.x +"</size>");	
				positionLEFT = position;
			}else if(Application.loadedLevelName == "Fight"){
				Debug.Log (lastMovementX);
				Debug.Log (position.x);
				// While initialPosition is set, the horizontal reading is forced to zero and the
				// facing is reset to right.
				if(initialPosition){
						position.x = 0;
						lastMovementX = true;
					}
				// Starts or continues a combo. Either the stick is straight down (below -radius,
				// |x| under tresholdX), or, while already in a combo, it is outside the radius
				// circle to the lower right and moving right and up from the last sample. When |x|
				// or |y| exceeds radius the square root is NaN and that test is false.
				if((position.y < -radius && Mathf.Abs(position.x) < tresholdX) || (position.y < -Mathf.Sqrt(Mathf.Pow(radius,2) - Mathf.Pow(position.x,2)) && position.x > Mathf.Sqrt(Mathf.Pow(radius,2)-Mathf.Pow(position.y,2)) && position.x >= positionAnt.x && position.y >= positionAnt.y && inCombo)){
					initComboTime = Time.time;
					inCombo = true;
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.25f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"IN COMBO" + "</size>");
					positionAnt = position;
				}else{
					inCombo = false;
				}

				// Ending at the right with y between -0.2 and 0 and x past 0.8 completes the
				// combo.
				if(position.y > -tresholdX && position.y < 0 && position.x > radius && inCombo){
					inCombo = false;
					comboDone = true;
				}
				// COMBO DONE stays shown until 0.5 s after the last combo sample.
				if((Time.time - initComboTime) > 0.5f){
					comboDone = false;
				}
				if(comboDone){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.25f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"COMBO DONE" + "</size>");						
				}
				if(position.y < 0){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.1f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"STAND DOWN" + "</size>");	
				}else if(position.y < 1){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.1f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"STAND UP" + "</size>");		
				}else if(position.y == 1){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.1f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"JUMPING" + "</size>");	
				}
				// positionLEFT still holds the previous call's position here and is only
				// overwritten below, so the direction labels lag by one GUI call. Inside ±0.1 the
				// last direction is kept for the STOPPED label.
				if(positionLEFT.x < -0.1f){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.15f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"GOING LEFT" + "</size>");
					lastMovementX = false;
				}else if(positionLEFT.x > 0.1f){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.15f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"GOING RIGHT" + "</size>");
					lastMovementX = true;
				}else if(lastMovementX){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.15f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"STOPPED RIGHT" + "</size>");
				}else{
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.15f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"LEFT_INFO" + "\n" +  
						"STOPPED LEFT" + "</size>");
				}

				GUI.Label(new Rect(Screen.width/20,Screen.height*0.05f,Screen.width/5,Screen.height/10),"<size=8>" + 
					"LEFT_INFO" + "\n" +  
					"" +  "x: " + position.x + 
					"," + "y: " + position.y + "</size>");	
				positionLEFT = position;
			}

		}
		
		if(guiCenter.x > Screen.width/3){
			if(Application.loadedLevelName == "MainMenu"){
				GUI.Label(new Rect(Screen.width/20,Screen.height*0.4f,Screen.width/5,Screen.height/10),"<size=8>" + 
					"RIGHT_INFO" + "\n" +  
					"" +  "x: " + position.x + 
					"," + "y: " + position.y +"\n Selector y " + selector.transform.localPosition.y +"</size>");
				
				// Any upward value counts as A and leaves for the map. The static X values are
				// zeroed first because statics survive the scene load.
				if(position.y > 0){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.45f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"RIGHT_INFO" + "\n" +  
						"A PRESSED" + "</size>");	
					initialPosition = true;
					positionLEFT.x = 0;
					positionRIGHT.x = 0;
					Application.LoadLevel("Map");
				}else if(position.y < 0){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.45f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"RIGHT_INFO" + "\n" +  
						"B PRESSED" + "</size>");		
				}

				positionRIGHT = position;
			}else if(Application.loadedLevelName == "Fight"){
				GUI.Label(new Rect(Screen.width/20,Screen.height*0.4f,Screen.width/5,Screen.height/10),"<size=8>" + 
					"RIGHT_INFO" + "\n" +  
					"" +  "x: " + position.x + 
					"," + "y: " + position.y +"</size>");
				
				// A band of ±0.1 around zero clears both flags.
				if(position.y > 0.1f){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.45f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"RIGHT_INFO" + "\n" +  
						"A PRESSED" + "</size>");	
					aPressed = true;
					bPressed = false;
				}else if(position.y < -0.1f){
					GUI.Label(new Rect(Screen.width/20,Screen.height*0.45f,Screen.width/5,Screen.height/10),"<size=8>" + 
						"RIGHT_INFO" + "\n" +  
						"B PRESSED" + "</size>");		
					bPressed = true;
					aPressed = false;
					
				}else{
					aPressed = false;
					bPressed = false;
				}
				
				positionRIGHT = position;
			}
		}



	}
	
	/// <summary>
	/// Per-axis threshold in output units. With normalize set it must stay below 1, since the
	/// rescale divides by 1 - deadZone.
	/// </summary>
	public Vector2 deadZone = Vector2.zero;                 // Control when position is output

	public bool normalize = false;                  // Normalize output after the dead-zone?
	public Vector2 position;                               // [-1, 1] in x,y
	public Vector2 positionAnt;
	public static Vector2 		positionLEFT;                               // [-1, 1] in x,y
	public static Vector2 		positionRIGHT;                               // [-1, 1] in x,y

	/// <summary>
	/// Combo geometry in stick units: 0.8 is the outer arc, and 0.2 is the band around an axis.
	/// </summary>
	float radius = 0.8f;
	float tresholdX = 0.2f;
	
	public static bool 	aPressed = false;
	public static bool 	bPressed = false;
	
	public static bool	inCombo = false;
	public static bool	comboDone = false;
	float	initComboTime;
	
	public int tapCount;                            // Current tap count

	/// <summary>
	/// -1 means no finger is latched; IsFingerDown relies on this.
	/// </summary>
	int lastFingerId = -1;                          // Finger last used for this joystick
	float tapTimeWindow;                            // How much time there is left for a tap to occur

	public float pixelInsertx;
	public float pixelInserty;

	Vector2 fingerDownPos;

	float fingerDownTime;
	float firstDeltaTime = 0.5f;
	
	
	GUITexture gui;                                 // Joystick graphic
	Rect        defaultRect;                        // Default position / extents of the joystick graphic
	Boundary    guiBoundary = new Boundary();       // Boundary for joystick graphic
	Vector2     guiTouchOffset;                     // Offset to apply to touch input
	Vector2     guiCenter;

	void Start()
	{
		// Cache this component at startup instead of looking up every frame	
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		// A new scene's joysticks are collected again on the next Update.
		enumeratedJoysticks = false;
		
		// Store the default rect for the gui, so we can snap back to it
		defaultRect = gui.pixelInset;

		// transform.position is read as a fraction of the screen and folded into the pixel rect.
		// It is then zeroed below so the inset alone places the graphic. For example, x = 0.1 on a
		// 1000 px wide screen adds 100 px.
		defaultRect.x += transform.position.x * Screen.width;
		defaultRect.y += transform.position.y * Screen.height;

		Vector3 pos = transform.position;
		pos.x = 0;
		transform.position = pos;

		pos = transform.position;
		pos.y = 0;
		transform.position = pos;
		
		if (touchPad)
		{
			// If a texture has been assigned, then use the rect ferom the gui as our touchZone
			if (gui.texture)
				touchZone = defaultRect;
		}
		else if(guiCenter.x < Screen.width/3)
		{

			// guiCenter is still zero when the test above runs, so with a positive screen width
			// every non-touchpad joystick takes this branch.
			guiTouchOffset.x = defaultRect.width * 0.5f;     // Calculate the center, based on the defaultRect
			guiTouchOffset.y = defaultRect.height * 0.5f;
			
			guiCenter.x = defaultRect.x + guiTouchOffset.x;
			guiCenter.y = defaultRect.y + guiTouchOffset.y;
			
			// The graphic may move half its size either way from its default spot: defaultRect.x
			// 100 and width 80 give a range of 60 to 140.
			guiBoundary.min.x = defaultRect.x - guiTouchOffset.x;
			guiBoundary.max.x = defaultRect.x + guiTouchOffset.x;
			guiBoundary.min.y = defaultRect.y - guiTouchOffset.y;
			guiBoundary.max.y = defaultRect.y + guiTouchOffset.y;	
		}
	}
	
	public void Disable()
	{
		gameObject.SetActive(false);
		// The next Update rebuilds the list, and FindObjectsOfType skips the now inactive object.
		enumeratedJoysticks = false;
	}
	
	public void ResetJoystick()
	{
		// Release the finger control and set the joystick back to the default position
		gui.pixelInset = defaultRect;
		
		lastFingerId = -1;
		position     = Vector2.zero;
		fingerDownPos = Vector2.zero;
	}

	public bool IsFingerDown()
	{
		return (lastFingerId != -1);
	}
	
	/// <summary>
	/// Called by the joystick that latched fingerId, so one finger drives only one joystick at a
	/// time.
	/// </summary>
	public  void LatchedFinger( int fingerId )
	{
		// If another joystick has latched this finger, then we must release it
		if (lastFingerId == fingerId)
			ResetJoystick();
	}
	
	void Update()
	{
		// Cleared every frame. Touchpads refill it from the touch; other joysticks refill it from
		// the graphic at the end of Update.
		position = new Vector2(0, 0);
		if (!enumeratedJoysticks)
		{
			// Collect all joysticks in the game, so we can relay finger latching messages
			joysticks = FindObjectsOfType(typeof(Joystick)) as Joystick[];
			enumeratedJoysticks = true;
		}

		// Taps count together while tapTimeWindow, started at tapTimeDelta (0.3 s) by the first
		// tap, is above zero. Once it runs out, tapCount drops to 0.
		int count = Input.touchCount;
		
		// Adjust the tap time window while it still available
		if (tapTimeWindow > 0)
			tapTimeWindow -= Time.deltaTime;
		else
			tapCount = 0;
		
		// With no touches the finger is released and the graphic snaps back.
		if (count == 0)
			ResetJoystick();
		else
		{
			for(int i = 0; i < count; i++)
			{
				Touch touch = Input.GetTouch(i);
				// The touch is shifted by half the graphic size so that clamping it and writing it
				// into the inset centres the graphic under the finger.
				Vector2 guiTouchPos = touch.position - guiTouchOffset;
				bool shouldLatchFinger = false;
				if (touchPad)
				{
					if (touchZone.Contains(touch.position))
						shouldLatchFinger = true;
				}
				else if (gui.HitTest(touch.position))
				{
					shouldLatchFinger = true;
				}
				
				// Latch the finger if this is a new touch
				if (shouldLatchFinger && (lastFingerId == -1 || lastFingerId != touch.fingerId))
				{

					if (touchPad)
					{
						lastFingerId = touch.fingerId;
						fingerDownPos = touch.position;
						fingerDownTime = Time.time;
					}
					
					// A finger already latched here is not latched again, so each new finger adds
					// one tap.
					lastFingerId = touch.fingerId;

					// Accumulate taps if it is within the time window
					if (tapTimeWindow > 0)
						tapCount++;
					else
					{
						tapCount = 1;
						tapTimeWindow = tapTimeDelta;
					}
					
					// Tell other joysticks we've latched this finger
					foreach (Joystick j in joysticks)
						if (j != this)
							j.LatchedFinger(touch.fingerId);
				}
				
				if (lastFingerId == touch.fingerId)
				{
					// Override the tap count with what the iPhone SDK reports if it is greater
					// This is a workaround, since the iPhone SDK does not currently track taps
					// for multiple touches
					   if (touch.tapCount > tapCount)
						tapCount = touch.tapCount;

					// In Fight the stick is read only while initialPosition is not set; the touchpad
					// writes moveHorizontal on every frame the finger is down.
					if(Application.loadedLevelName == "Fight"){
						if(!initialPosition){
							if (touchPad)
							{
								
								// For a touchpad, let's just set the position directly based on distance from initial touchdown
								position.x = Mathf.Clamp((touch.position.x - fingerDownPos.x) / (touchZone.width  / 2), -1, 1);
								// The position is the distance from touchdown over half the zone,
								// clamped: a 50 px drag in a 200 px wide zone gives 0.5.
								position.y = Mathf.Clamp((touch.position.y - fingerDownPos.y) / (touchZone.height / 2), -1, 1);

								// Expects the grandparent to have a child named characterSelected
								// that holds a PlayerFightMovement.
								this.gameObject.transform.parent.transform.parent.transform.Find("characterSelected").GetComponent<PlayerFightMovement>().moveHorizontal = this.position.x;

							}else{
								
								// Otherwise, update the joystick graphic position
								float newValuex = Mathf.Clamp(guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x);
								Rect inset = gui.pixelInset;
								inset.x = newValuex;
								gui.pixelInset = inset;
								
								float newValuey = Mathf.Clamp(guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y);
								inset = gui.pixelInset;
								inset.y = newValuey;
								gui.pixelInset = inset;
								
								// Read the position from the graphic now, as is done after this loop.
								position.x = (gui.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
								position.y = (gui.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
								this.gameObject.transform.parent.transform.parent.transform.Find("characterSelected").GetComponent<PlayerFightMovement>().moveHorizontal = this.position.x;
	
								if(position.x+guiCenter.x == guiCenter.x){
									this.gameObject.transform.parent.transform.parent.transform.Find("characterSelected").GetComponent<PlayerFightMovement>().jump = false;
								}

							}
							// Jump is only requested while the fighter is grounded.
							if(position.y > 0){
								if(this.gameObject.transform.parent.transform.parent.transform.Find("characterSelected").GetComponent<PlayerFightMovement>().grounded){
									this.gameObject.transform.parent.transform.parent.transform.Find("characterSelected").GetComponent<PlayerFightMovement>().jump = true;
								}
							}
							// Lifting the finger stops walking and jumping before the joystick is
							// released.
							if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled){
								this.gameObject.transform.parent.transform.parent.transform.Find("characterSelected").GetComponent<PlayerFightMovement>().moveHorizontal = 0;
								this.gameObject.transform.parent.transform.parent.transform.Find("characterSelected").GetComponent<PlayerFightMovement>().jump = false;
								ResetJoystick();
							}
						}
					}
					else if((touch.position.x-50) < guiCenter.x){
						if (touchPad)
						{
							
							// For a touchpad, let's just set the position directly based on distance from initial touchdown
							position.x = Mathf.Clamp((touch.position.x - fingerDownPos.x) / (touchZone.width  / 2), -1, 1);
							position.y = Mathf.Clamp((touch.position.y - fingerDownPos.y) / (touchZone.height / 2), -1, 1);

						}else{
							
							// Otherwise, update the joystick graphic position
							float newValuex = Mathf.Clamp(guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x);
							Rect inset = gui.pixelInset;
							inset.x = newValuex;
							gui.pixelInset = inset;
							
							float newValuey = Mathf.Clamp(guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y);
							inset = gui.pixelInset;
							inset.y = newValuey;
							gui.pixelInset = inset;
						}
	
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
							ResetJoystick();
					}else{
						if(Application.loadedLevelName == "MainMenu"){
							if (touchPad)
							{
								
								// For a touchpad, let's just set the position directly based on distance from initial touchdown
								position.x = Mathf.Clamp((touch.position.x - fingerDownPos.x) / (touchZone.width  / 2), -1, 1);
								position.y = Mathf.Clamp((touch.position.y - fingerDownPos.y) / (touchZone.height / 2), -1, 1);
							
							}else{
								
								// Otherwise, update the joystick graphic position
								float newValuex = Mathf.Clamp(guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x);
								Rect inset = gui.pixelInset;
								inset.x = newValuex;
								gui.pixelInset = inset;
								
								float newValuey = Mathf.Clamp(guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y);
								inset = gui.pixelInset;
								inset.y = newValuey;
								gui.pixelInset = inset;
							}
							
							if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
								ResetJoystick();
						}else if(Application.loadedLevelName == "Fight"){
							if(!initialPosition){
								
								if (touchPad)
								{
									
									// For a touchpad, let's just set the position directly based on distance from initial touchdown
									position.x = Mathf.Clamp((touch.position.x - fingerDownPos.x) / (touchZone.width  / 2), -1, 1);
									position.y = Mathf.Clamp((touch.position.y - fingerDownPos.y) / (touchZone.height / 2), -1, 1);
									
								}else{
									
									// Otherwise, update the joystick graphic position
									float newValuex = Mathf.Clamp(guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x);
									Rect inset = gui.pixelInset;
									inset.x = newValuex;
									gui.pixelInset = inset;
									
									float newValuey = Mathf.Clamp(guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y);
									inset = gui.pixelInset;
									inset.y = newValuey;
									gui.pixelInset = inset;
									
								}
								
								if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
									ResetJoystick();
							}
						}
					}

				}
			}
		}
	
		// This equals inset.x minus its default spot over half the width: with default 100, half
		// width 40 and inset 140, it gives 1.
		if (!touchPad)
		{
			// Get a value between -1 and 1 based on the joystick graphic location
			position.x = (gui.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
			position.y = (gui.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
		}

		// Adjust for dead zone	
		var absoluteX = Mathf.Abs(position.x);
		var absoluteY = Mathf.Abs(position.y);
		
		// Example with deadZone.x 0.2 and normalize set: 0.6 becomes (0.6 - 0.2) / 0.8 = 0.5, so
		// the output still spans 0 to 1.
		if (absoluteX < deadZone.x)
		{
			// Report the joystick as being at the center if it is within the dead zone
			position.x = 0;
		}
		else if (normalize)
		{
			// Rescale the output after taking the dead zone into account
			position.x = Mathf.Sign(position.x) * (absoluteX - deadZone.x) / (1 - deadZone.x);
		}
		
		if (absoluteY < deadZone.y)
		{
			// Report the joystick as being at the center if it is within the dead zone
			position.y = 0;
		}
		else if (normalize)
		{
			// Rescale the output after taking the dead zone into account
			position.y = Mathf.Sign(position.y) * (absoluteY - deadZone.y) / (1 - deadZone.y);
		}
	}
}
