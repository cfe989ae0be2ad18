using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class JoystickFight : MonoBehaviour
{
    public GameObject canv;
    public int countJoys = 1;

    public GameObject selector;

    public bool initialPosition = false;

    public bool touchPad;

    public Rect touchZone;

    public Vector2 deadZone = Vector2.zero;
    public bool normalize = false;

    public Vector2 position;

    public Vector2 positionAnt;

    // joysticks
    public static Vector2 positionLEFT;

    public static Vector2 positionRIGHT;

    static float tapTimeDelta = 0.3f;

    float radius = 0.8f;

    float tresholdX = 0.2f;

    public static bool lastMovementX = true;

    public static bool aPressed;
    public static bool bPressed;


    public static bool inCombo;
    public static bool comboDone;

    public static bool inCombo2;
    public static bool comboDone2;

    float initComboTime;

    public int tapCount;


    int lastFingerId = -1;
    float tapTimeWindow;
    Vector2 fingerDownPos;
    float fingerDownTime;
    float firstDeltaTime = 0.5f;

    static JoystickFight[] joysticks;                    // A static collection of all joysticks
    static bool enumeratedJoysticks = false;

    GUITexture gui;                            // Joystick graphic
    Rect defaultRect;                        // Default position / extents of the joystick graphic
    BoundaryFight guiBoundary = new BoundaryFight();    // Boundary for joystick graphic
    Vector2 guiTouchOffset;                    // Offset to apply to touch input
    Vector2 guiCenter;                        // Center of joystick

    public float pixelInsertx = 0.0f;
    public float pixelInserty = 0.0f;

    bool debug = false;

    public virtual void printINFO()
    {
        // Sticks are told apart by screen side: a centre in the left third is the movement stick.
        // Screen.width / 3 is integer division.
        if (guiCenter.x < Screen.width / 3 && Application.loadedLevelName == "MainMenu" && selector != null)
        {
            if (debug)
            {
                Rect rectBL = new Rect(Screen.width / 20, Screen.height * 0.1f, Screen.width / 5, Screen.height / 10);
                GUI.Label(rectBL, "<size=8>LEFT_INFO\n" + "x: " + position.x.ToString() + "," + "y: " + position.y.ToString() + "\n Selector x " + selector.transform.localPosition.x + "</size>");
            }

            // Published every GUI pass so other scripts can read the left stick without a
            // reference to this instance.
            positionLEFT = position;


        }
        else if (guiCenter.x < Screen.width / 3 && (Application.loadedLevelName == "Fight" || Application.loadedLevelName == "Fight5" || Application.loadedLevelName == "Fight2" || Application.loadedLevelName == "Fight3" || Application.loadedLevelName == "Fight4"))
        {

            // While set, horizontal input is discarded and facing is reset to right.
            if (initialPosition)
            {
                position.x = 0;
                lastMovementX = true;
            }

            // Combo 1 starts with the stick held straight down (y below -0.8, |x| under 0.2). It
            // continues only while already in combo, outside the 0.8 circle toward the right, with
            // x and y not decreasing since the last step. If |x| or |y| exceeds 0.8 the square
            // root is NaN, the comparison is false, and its negation passes.
            if ((position.y < -radius && Mathf.Abs(position.x) < tresholdX) ||
                (!(position.y >= -Mathf.Sqrt(Mathf.Pow(radius, 2) - Mathf.Pow(position.x, 2))) && !(position.x <= Mathf.Sqrt(Mathf.Pow(radius, 2) - Mathf.Pow(position.y, 2))) &&
                position.x >= positionAnt.x && position.y >= positionAnt.y &&
                inCombo))
            {

                // initComboTime is shared by both combos, so either one's step restarts the 0.5 s
                // window for both.
                initComboTime = Time.time;

                inCombo = true;

                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.25f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "IN COMBO 1" + "</size>");

                positionAnt = position;

            }
            else
            {

                inCombo = false;
            }

            // Completes when the stick ends pointing right (x above 0.8) with y in (-0.2, 0).
            if (!(position.y <= -tresholdX || position.y >= 0 || position.x <= radius) && inCombo == true)
            {
                inCombo = false;
                comboDone = true;
            }

            // comboDone lasts only 0.5 s after the last combo step, so readers must poll it within
            // that time.
            if ((Time.time - initComboTime) > 0.5f)
                comboDone = false;





            // Combo 2 is the leftward counterpart: it requires x not increasing. It shares
            // positionAnt with combo 1, and because it runs second it can overwrite combo 1's last
            // step.
            if ((position.y < -radius && Mathf.Abs(position.x) < tresholdX) ||
                (!(position.y >= -Mathf.Sqrt(Mathf.Pow(radius, 2) - Mathf.Pow(position.x, 2))) && !(position.x >= Mathf.Sqrt(Mathf.Pow(radius, 2) - Mathf.Pow(position.y, 2))) &&
                position.x <= positionAnt.x && position.y >= positionAnt.y &&
                inCombo2))
            {

                initComboTime = Time.time;

                inCombo2 = true;

                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.3f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "IN COMBO 2" + "</size>");

                positionAnt = position;

            }
            else
            {

                inCombo2 = false;
            }

            // Completes when the stick ends pointing left (x below -0.8) with y in (-0.2, 0).
            if (!(position.y <= -tresholdX || position.y >= 0 || position.x >= -radius) && inCombo2 == true)
            {
                inCombo2 = false;
                comboDone2 = true;
            }

            if ((Time.time - initComboTime) > 0.5f)
                comboDone2 = false;


            if (comboDone && debug)
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.25f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "COMBO DONE 1" + "</size>");

            if (comboDone2 && debug)
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.3f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "COMBO DONE 2" + "</size>");


            if (position.y < 0)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.1f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "STAND DOWN" + "</size>");
            }
            else if (position.y < 1)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.1f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "STAND UP" + "</size>");
            }
            else if (position.y == 1 && debug)
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.1f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "JUMPING" + "</size>");

            // positionLEFT still holds the previous pass's value here, because it is refreshed
            // only at the end of this branch.
            if (positionLEFT.x < -0.1f)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.15f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "GOING LEFT" + "</size>");
                // lastMovementX remembers facing: true is right and false is left. Inside ±0.1 it
                // keeps the last value.
                lastMovementX = false;
            }
            else if (positionLEFT.x > 0.1f)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.15f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "GOING RIGHT" + "</size>");
                lastMovementX = true;
            }
            else if (lastMovementX)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.15f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "STOPPED RIGHT" + "</size>");
            }
            else
                if (debug)
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.15f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "STOPPED LEFT" + "</size>");

            if (debug)
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.05f, Screen.width / 5, Screen.height / 10), "<size=8>LEFT_INFO\n" + "x: " + position.x.ToString() + "," + "y: " + position.y.ToString() + "</size>");

            if (debug)
                GUI.Label(new Rect((Screen.width * 10) / 20, Screen.height * 0.05f, Screen.width / 5, Screen.height / 10), "<size=20>PLAYER_INFO\n" + PlayerMovement.statusPlayer + "   //   " + PlayerMovement.animator.GetInteger("Direction").ToString() + "</size>");

            positionLEFT = position;
        }

        if (guiCenter.x > Screen.width / 3 && Application.loadedLevelName == "MainMenu")
        {
            if (debug)
            {
                Rect rectBR = new Rect(Screen.width / 20, Screen.height * 0.4f, Screen.width / 5, Screen.height / 10);
                GUI.Label(rectBR, "<size=8>RIGHT_INFO\n" + "x: " + position.x.ToString() + "," + "y: " + position.y.ToString() + "\n Selector y " + selector.transform.localPosition.y + "</size>");
            }

            // Pushing the right stick up on the menu starts the fight. Shared stick x values are
            // cleared so no movement carries into the new scene.
            if (position.y > 0)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.45f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "A PRESSED" + "</size>");
                initialPosition = true;
                positionLEFT.x = 0;
                positionRIGHT.x = 0;
                Application.LoadLevel("FIGHT");
            }
            else if (position.y < 0)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.45f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "B PRESSED" + "</size>");
            }



            positionRIGHT = position;

        }
        else if (guiCenter.x > Screen.width / 3 && (Application.loadedLevelName == "Fight" || Application.loadedLevelName == "Fight2" || Application.loadedLevelName == "Fight3" || Application.loadedLevelName == "Fight4" || Application.loadedLevelName == "Fight5"))
        {

            if (debug)
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.4f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "x: " + position.x.ToString() + "," + "y: " + position.y.ToString() + "</size>");

            // The ±0.1 band is the released zone, where A and B are both cleared.
            if (position.y > 0.1f)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.45f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "A PRESSED" + "</size>");
                aPressed = true;
                bPressed = false;
            }
            else if (position.y < -0.1f)
            {
                if (debug)
                    GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.45f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "B PRESSED" + "</size>");
                bPressed = true;
                aPressed = false;

            }
            else
            {
                aPressed = false;
                bPressed = false;
            }


            positionRIGHT = position;
        }

    }

    /// <summary>
    /// Unity calls OnGUI several times per frame, once per GUI event. The combo and button logic
    /// therefore runs more than once per frame.
    /// </summary>
    public virtual void OnGUI()
    {
        printINFO();
    }

    // Use this for initialization
    public virtual void Start()
    {
        // Cache this component at startup instead of looking up every frame   

        gui = (GUITexture)GetComponent(typeof(GUITexture));
        // A new scene's joysticks are collected again on the next Update.
        enumeratedJoysticks = false;

        // Store the default rect for the gui, so we can snap back to it
        defaultRect = gui.pixelInset;

        // The transform position is in screen fractions, so it is folded into the pixel rect. On a
        // 1000 px wide screen, x = 0.1 adds 100 px.
        defaultRect.x += transform.position.x * Screen.width;
        defaultRect.y += transform.position.y * Screen.height;

        // The transform is zeroed so the pixel inset alone places the graphic and the offset is
        // not applied twice.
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
        else
        {
            // guiCenter is still zero on the first Start, so this branch runs for every
            // non-touchpad stick.
            if (guiCenter.x < Screen.width / 3)
            {
                // This is an offset for touch input to match with the top left
                // corner of the GUI
                guiTouchOffset.x = defaultRect.width * 0.5f;
                guiTouchOffset.y = defaultRect.height * 0.5f;

                // Cache the center of the GUI, since it doesn't change
                guiCenter.x = defaultRect.x + guiTouchOffset.x;
                guiCenter.y = defaultRect.y + guiTouchOffset.y;

                // Let's build the GUI boundary, so we can clamp joystick movement

                guiBoundary.min.x = defaultRect.x - guiTouchOffset.x;
                // The graphic may travel half its own width and height either side of its default
                // corner.
                guiBoundary.max.x = defaultRect.x + guiTouchOffset.x;
                guiBoundary.min.y = defaultRect.y - guiTouchOffset.y;
                guiBoundary.max.y = defaultRect.y + guiTouchOffset.y;
            }
        }

        ResetJoystick();
    }

    /// <summary>
    /// Clearing the flag makes the next Update rescan for joysticks, so the deactivated one is
    /// dropped.
    /// </summary>
    public virtual void Disable()
    {
        gameObject.SetActive(false);
        enumeratedJoysticks = false;
    }

    public virtual void ResetJoystick()
    {

        // Release the finger control and set the joystick back to the default position
        gui.pixelInset = defaultRect;
        lastFingerId = -1;
        position = Vector2.zero;
        fingerDownPos = Vector2.zero;
    }

    public virtual bool IsFingerDown()
    {
        return (lastFingerId != -1);
    }

    public virtual void LatchedFinger(int fingerId)
    {
        // If another joystick has latched this finger, then we must release it
        if (lastFingerId == fingerId)
            ResetJoystick();
    }

    // Update is called once per frame
    public virtual void Update()
    {


        // Update joystick position according to touch
        position = new Vector2(0, 0);

        // Cache this every frame
        if (!enumeratedJoysticks)
        {
            // The joystick list is static and filled once for all instances.
            joysticks = (JoystickFight[])FindObjectsOfType(typeof(JoystickFight));
            enumeratedJoysticks = true;
        }

        int count = Input.touchCount;


        // Adjust the tap time window while it still available
        if (tapTimeWindow > 0)
            tapTimeWindow -= Time.deltaTime;
        else
            tapCount = 0;

        // With no touches at all, the stick snaps back to centre.
        if (count == 0)
            ResetJoystick();
        else
        {
            for (int i = 0; i < count; i++)
            {
                Touch touch = Input.GetTouch(i);
                Vector2 guiTouchPos = touch.position - guiTouchOffset;

                bool shouldLatchFinger = false;

                if (touchPad)
                {
                    if (touchZone.Contains(touch.position))
                        shouldLatchFinger = true;
                }
                else if (gui.HitTest(touch.position))
                    shouldLatchFinger = true;


                if (shouldLatchFinger)
                {
                    // Latch the finger if this is a new touch
                    if ((lastFingerId == -1 || lastFingerId != touch.fingerId))
                    {
                        if (touchPad)
                        {
                            lastFingerId = touch.fingerId;
                            fingerDownPos = touch.position;
                            fingerDownTime = Time.time;

                        }
                        lastFingerId = touch.fingerId;


                        // Accumulate taps if it is within the time window
                        if (tapTimeWindow > 0)
                            tapCount++;
                        else
                        {
                            tapCount = 1;
                            // Taps arriving within 0.3 s of the first one count toward tapCount.
                            tapTimeWindow = tapTimeDelta;
                        }

                        // Tell other joysticks we've latched this finger
                        // Other joysticks release this finger, so one finger drives only one
                        // stick.
                        foreach (JoystickFight joystick in joysticks)
                            if (joystick != this)
                                joystick.LatchedFinger(touch.fingerId);


                    }
                }

                // Only the latched finger moves this stick, even if other touches hit it.
                if (lastFingerId == touch.fingerId)
                {
                    // Override the tap count with what the iPhone SDK reports if it is greater
                    // This is a workaround, since the iPhone SDK does not currently track taps
                    // for multiple touches
                    if (touch.tapCount > tapCount)
                        tapCount = touch.tapCount;
                    if (touchPad)
                    {

                        // For a touchpad, let's just set the position directly based on distance from initial touchdown
                        position.x = Mathf.Clamp((touch.position.x - fingerDownPos.x) / (touchZone.width / 2), -1, 1);
                        position.y = Mathf.Clamp((touch.position.y - fingerDownPos.y) / (touchZone.height / 2), -1, 1);

                    }
                    else
                    {
                        // Change the location of the joystick graphic to match where the touch is
                        float newValuex = Mathf.Clamp(guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x);

                        Rect inset = gui.pixelInset;

                        inset.x = newValuex;

                        gui.pixelInset = inset;

                        float newValuey = Mathf.Clamp(guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y);

                        inset = gui.pixelInset;
                        inset.y = newValuey;
                        gui.pixelInset = inset;
                    }

                    // Releasing the finger recentres the stick in the same frame.
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                        ResetJoystick();

                }
            }

        }

        if (!touchPad)
        {

            // Get a value between -1 and 1 based on the joystick graphic location
            position.x = (gui.pixelInset.x + guiTouchOffset.x - guiCenter.x) / (guiTouchOffset.x);
            position.y = (gui.pixelInset.y + guiTouchOffset.y - guiCenter.y) / (guiTouchOffset.y);
        }

        // adjust for dead zone
        var absoluteX = Mathf.Abs(position.x);
        var absoluteY = Mathf.Abs(position.y);

        // With normalize on, deadZone must stay below 1 or the rescale divides by zero. For
        // example, with deadZone 0.2, an input of 0.6 becomes (0.6 - 0.2) / 0.8 = 0.5.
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
