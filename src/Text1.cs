 using System;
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
            Reset("creado por EVDENIA\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n" + "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n");
          }
          timer = Time.time;
          // cam must be assigned, and GetComponent returns null if it has no Pixel.
          pixelate = this.cam.GetComponent<Pixel>();
      }

      /// <summary>
      /// Draws the line while activate is on, typing one more character every velocity seconds as
      /// InitialText types its text. The box is a button: a touch while the line is typing shows it
      /// whole, and a touch on a whole line moves the story on by its last character. In Credits
      /// the text scrolls up and a touch does nothing.
      /// </summary>
      public virtual void OnGUI()
      {
          if (!activate)
              return;
          GUI.skin = guiskin;
          // The markers x, y, z, w and q end a line to say where it leads; they are not shown.
          char marker = advice[advice.Length - 1];
          string line = "xyzwq".IndexOf(marker) < 0 ? advice : advice.Substring(0, advice.Length - 1);
          if (countJoys < line.Length && Time.time - timer > velocity)
          {
              countJoys++;
              timer = Time.time;
          }
          if (countJoys > line.Length)
              countJoys = line.Length;
          currentAdviceSubset = string.Empty;
          adviceIndex = 0;
          while (adviceIndex < countJoys)
          {
              currentAdviceSubset += line[adviceIndex];
              adviceIndex++;
          }
          typeText = countJoys < line.Length;
          if (Application.loadedLevelName == "Credits")
          {
              if (Event.current.type == EventType.Repaint)
                  textScrollY += 40 * Time.deltaTime;
              GUI.Label(new Rect(offsetXTexto, Screen.height - textScrollY, anchoTexto, Screen.height), "<size=14>" + currentAdviceSubset + "</size>");
              return;
          }
          if (GUI.Button(new Rect(offsetXTexto, Screen.height * 3 / 4, anchoTexto, Screen.height / 4), "<size=14>" + currentAdviceSubset + "</size>"))
          {
              if (typeText)
                  countJoys = line.Length;
              else if (advice != " ")
                  nextAdvice(marker);
          }
      }

      /// <summary>
      /// What a touch on a whole line does, by the line's last character and the scene.
      /// </summary>
      public virtual void nextAdvice(char marker)
      {
          string level = Application.loadedLevelName;
          if (marker == 'y' && level == "Map")
              fadeTo("Episode1-LaSexta");
          else if (marker == 'z')
          {
              if (level == "Map2")
                  AnimateMap.nextTextCs = true;
              if (level == "Map3")
                  AnimateMap.nextTextMoncloa = true;
              if (level == "Map4")
                  AnimateMap.nextTextBotswana = true;
              if (level == "Map5")
                  AnimateMap.nextTextCaidos = true;
          }
          else if (marker == 'w')
          {
              if (level == "Map2")
                  fadeTo("Episode2-CsMeeting");
              if (level == "Map3")
                  fadeTo("Episode3-Moncloa");
              if (level == "Map4")
                  fadeTo("Episode4-Botswana");
              if (level == "Map5")
                  fadeTo("Episode5-Cripta");
          }
          else if (marker == ' ')
          {
              AnimateScene.nextText = true;
              AnimateSceneWin.nextText = true;
          }
          else if (marker == 'x')
          {
              if (level == "Episode1-LaSexta")
                  fadeTo("Fight");
              if (level == "Episode3-Moncloa")
                  fadeTo("Fight3");
              if (level == "Episode4-Botswana")
                  fadeTo("Fight4");
              if (level == "Episode5-Cripta")
                  fadeTo("Fight5");
              if (level == "Episode1-LaSextaBis")
                  fadeTo("Map2");
              // The finishers of Episode2-CsMeetingBis and Episode3-MoncloaBis fade by themselves.
              if (level == "Episode4-BotswanaBis")
              {
                  elephantMovement.animateElephant = true;
                  AnimateScene.animateBotsMarquee = true;
              }
          }
          else if (marker == 'q')
          {
              if (level == "Episode2-CsMeeting")
                  fadeTo("Fight2");
          }
          // Any other ending is an episode's opening line: the one who answers comes in.
          else if (level == "Episode1-LaSexta")
              AnimateScene.animateMarhuenda = true;
          else if (level == "Episode1-LaSextaBis" || level == "Episode2-CsMeetingBis")
              AnimateSceneWin.animateMarhuenda = true;
          else if (level == "Episode2-CsMeeting")
              AnimateScene.animateRivera = true;
          else if (level == "Episode3-Moncloa" || level == "Episode3-MoncloaBis" || level == "Episode4-Botswana" || level == "Episode4-BotswanaBis")
              AnimateScene.animateRajoy = true;
          else if (level == "Episode5-Cripta")
              AnimateScene.animateCripta = true;
          else if (level == "Episode6-Fin")
              AnimateScene.animateFrank2 = true;
      }

      /// <summary>
      /// Pixelates the camera out and loads level at the end of the fade.
      /// </summary>
      public virtual void fadeTo(string level)
      {
          pixelate = cam.gameObject.AddComponent<Pixel>();
          pixelate.fadeOut = true;
          pixelate.level = level;
          pixelate.enabled = true;
      }
      
      /// <summary>
      /// Puts speed, counters and the credits scroll back to their start values and empties currentAdviceSubset before
      /// the new text is swapped in.
      /// </summary>
      public static void Reset(string text){
        velocity = 0.05f;
        adviceIndex = 0;
        previousAdviceIndex = 0;
        Text1.countJoys = 1;
        Text1.currentAdviceSubset = string.Empty;
        textScrollY = 0;
        advice = text;
      }
  }
