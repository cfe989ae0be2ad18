/*
 * Shows a disclaimer with a typewriter effect and a block cursor, adding one character per OnGUI
 * call while activate is true; the object destroys itself two seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class InitialText:MonoBehaviour{
public int countJoys = 1;
public GUISkin guiskin;
[System.NonSerialized]
public static string advice ;
public bool activate ;
public int CharIndex ;
public virtual void Start (){
advice = "LOS CARACTERES DE ESTE VIDEOJUEGO SON TOTALMENTE FICTICIOS Y CUALQUIER PARECIDO CON LA REALIDAD ES MERA COINCIDENCIA  ";
Destroy(gameObject, 2f);
}
public virtual void OnGUI (){
if(activate) {
GUI.skin = guiskin;
string displayText = null;
// Keeps the count at most Length − 1, so the last character never shows. The loop rebuilds the
// text from the start on each call.
if(countJoys >= advice.Length) {
countJoys--;
}
CharIndex = 0;
while(CharIndex < countJoys) {
// Appending a char to a null string yields a one-character string.
displayText  +=  advice[CharIndex];
CharIndex ++;
}
displayText +=  "█";
// OnGUI can run several times per frame, so reveal speed follows GUI events rather than time.
countJoys++;
GUI.Label(new Rect( (Screen.width / 4), Screen.height / 8, (Screen.width / 2), (Screen.height / 2) ) , "<color=white><size=18>" + displayText + "</size></color>" );
}
else {
CharIndex = 0;
}
}
}
