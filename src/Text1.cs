 using System;
  using Boo.Lang.Runtime;
  using UnityEngine;
  
  [Serializable]
  public class Text1 : MonoBehaviour
  {
      public GUISkin guiskin;
      [NonSerialized]
      public static string advice;
      [NonSerialized]
      public static int adviceIndex;
      [NonSerialized]
      public static int previousAdviceIndex;
      [NonSerialized]
      public static string currentAdviceSubset;
      [NonSerialized]
      public static float timer;
      public bool typeText;
      public Camera cam;
      private Pixel pixelate;
      public float anchoTexto;
      public float offsetXTexto;
      [NonSerialized]
      public static bool activate = true;
      [NonSerialized]
      public static int countJoys = 1;
      [NonSerialized]
      public static float velocity = 0.05f;
      [NonSerialized]
      public static float textScrollY;
  
      public virtual void Start()
      {
          previousAdviceIndex = 0;
          Debug.Log(Application.loadedLevelName);
          // Scene names must match exactly. A scene matching none keeps the advice left by the
          // previous scene, with only previousAdviceIndex cleared.
          if (Application.loadedLevelName == "Episode1-LaSexta"){
            Reset("PABLO: Otra noche más con los patanes de laSecta. Necesitan un cursillo de dialéctica barata....");
          }
          if (Application.loadedLevelName == "Episode1-LaSextaBis"){
            Reset("PABLO: Espero que hayas aprendido la leccion, Marhuenders....");
          }
          if (Application.loadedLevelName == "Episode2-CsMeeting"){
            Reset("RIVERA: Frente a Podemos que propone una ruptura con todo, nosotros queremos un pacto constitucional, con la economía de mercado regulada y con un Estado de bienestar....");
          }
          if (Application.loadedLevelName == "Episode2-CsMeetingBis"){
            Reset("PABLO: Asume tu derrota, Albert. No hay sitio para los dos....");
          }
          if (Application.loadedLevelName == "Episode3-Moncloa"){
            Reset("PABLO: Aqui se respira casta por doquier. ¡Que mala espina!....");
          }
          if (Application.loadedLevelName == "Episode3-MoncloaBis"){
            Reset("PABLO: Fuera del parlamento, paquete....");
          }
          if (Application.loadedLevelName == "Episode4-Botswana"){
            Reset("PABLO: Debe de andar por aqui. Por lo que se sabe, se ha transformado en un ser horripilante. Mitad hombre, mitad maquina.....");
          }
          if (Application.loadedLevelName == "Episode4-BotswanaBis"){
            Reset("PABLO: Estais acabados, los vestigios de la transicion.....");
          }
          if (Application.loadedLevelName == "Episode5-Cripta"){
            Reset("PABLO: ¿Donde estoy? ¿Que ha pasado?....");
          }
          if (Application.loadedLevelName == "Episode6-Fin"){
            Reset("PABLO: Tu templo se derrumba, no hay nada que puedas hacer. El peso de la historia se cierne sobre ti...");
          }
          if (Application.loadedLevelName == "Credits"){
            // Only the credits scene turns activate back on; other scenes leave it as the last
            // scene set it.
            activate=true;
            // The trailing newlines are part of advice, so they count toward its length like any
            // other character.
            Reset(("creado por EVDENIA\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n" + "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n"));
          }
          timer = Time.time;
          // cam must be assigned, and GetComponent returns null if it has no Pixel.
          pixelate = this.cam.GetComponent<Pixel>();
      }
      
      /// <summary>
      /// Puts speed and counters back to their start values and empties currentAdviceSubset before
      /// the new text is swapped in.
      /// </summary>
      public static void Reset(string text){
        velocity = 0.05f;
        adviceIndex = 0;
        previousAdviceIndex = 0;
        Text1.countJoys = 1;
        Text1.currentAdviceSubset = string.Empty;
        advice = text;
      }
  }
