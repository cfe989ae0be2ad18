 /*
  * Moves the selector object's local position over a small grid from the left stick value in
  * Joystick.positionLEFT, stepping once per push. Each axis acts only on the frame its value
  * reaches 1 or -1 after being something else, which is found by comparing with the value stored
  * at the end of the previous Update. When load is set, every Update asks for the Map scene.
  */
 using System;
  using UnityEngine;
  
  [Serializable]
  public class SelectorMove : MonoBehaviour
  {
      public GameObject selector;
      public bool load;
      /// <summary>
      /// Stick value from the previous frame; it is zeroed in Start, so a stick already at an edge
      /// on the first frame counts as a fresh push.
      /// </summary>
      public Vector2 JoystickpositionLEFTANT;
      public int posant;
  
      public virtual void Start()
      {
          JoystickpositionLEFTANT = new Vector2(0f, 0f);
      }
      
      public virtual void Update()
      {
          if (this.load)
          {
              Application.LoadLevel ("Map");
          }
          if (this.JoystickpositionLEFTANT.x != 1f)
          {
              // Right steps x up by one, and from 1 it wraps to -2, so repeated pushes run -2, -1,
              // 0, 1, -2.
              if (Joystick.positionLEFT.x == 1f && this.selector.transform.localPosition.x != 1f)
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.x = position.x + 1f;
                  this.selector.transform.localPosition = position;
              }
              else if (Joystick.positionLEFT.x == 1f && !(this.selector.transform.localPosition.x < 1f))
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.x = -2f;
                  this.selector.transform.localPosition = position;
              }
          }
          if (this.JoystickpositionLEFTANT.x != -1f)
          {
              // Left mirrors this: x steps down by one, and at -2 it wraps to 1.
              if (Joystick.positionLEFT.x == -1f && this.selector.transform.localPosition.x != -2f)
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.x = position.x - 1f;
                  this.selector.transform.localPosition = position;
              }
              else if (Joystick.positionLEFT.x == -1f && !(this.selector.transform.localPosition.x > -2f))
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.x = 1f;
                  this.selector.transform.localPosition = position;
              }
          }
          if (this.JoystickpositionLEFTANT.y != 1f)
          {
              // Up and down both toggle y between 0 and -1: any y other than 0 becomes 0, and 0
              // becomes -1.
              if (Joystick.positionLEFT.y == 1f && this.selector.transform.localPosition.y != 0f)
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.y = 0f;
                  this.selector.transform.localPosition = position;
              }
              else if (Joystick.positionLEFT.y == 1f && this.selector.transform.localPosition.y != -1f)
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.y = -1f;
                  this.selector.transform.localPosition = position;
              }
          }
          if (this.JoystickpositionLEFTANT.y != -1f)
          {
              if (Joystick.positionLEFT.y == -1f && this.selector.transform.localPosition.y != 0f)
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.y = 0f;
                  this.selector.transform.localPosition = position;
              }
              else if (Joystick.positionLEFT.y == -1f && this.selector.transform.localPosition.y != -1f)
              {
                  Vector3 position = this.selector.transform.localPosition;
                  position.y = -1f;
                  this.selector.transform.localPosition = position;
              }
          }
          // Stored last, after all four checks, so every check above compares against the previous
          // frame's value.
          this.JoystickpositionLEFTANT = Joystick.positionLEFT;
      }
  }
