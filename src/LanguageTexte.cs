/*
 * Fills a set of static UI strings in one of six languages when the component starts, so other
 * scripts can read labels, briefings and a verdict from the class without holding a reference to
 * an instance. Start first draws a random number, then reads GlobalVar.globalLanguage to pick one
 * language block. Inside that block it reads GlobalVar.globalOrden, together with the random draw,
 * to choose one of four remarks for Beurteilung. Because the fields are static, the latest Start
 * to run overwrites them for everyone, and they stay null until some Start has run at least once.
 * Both global values must already hold their final settings when Start runs, since nothing here
 * re-reads them later.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Derives from MonoBehaviour so that Unity calls Start when an enabled instance becomes active in
/// a scene. Every text lives in a static field, so all instances write to one shared set, and
/// readers use the class name rather than an object.
/// </summary>
public class LanguageTexte : MonoBehaviour
{
    /// <summary>
    /// Twelve mission briefings, each a single line whose steps are joined by " - ". The number in
    /// the name is the only key linking the same briefing across languages, and all six blocks list
    /// them in the same order. A new briefing therefore needs its own field plus one assignment in
    /// each block. A block that skips it leaves the field null on a first run, or still holding
    /// whatever an earlier Start stored.
    /// </summary>
    public static string Briefing1;
    public static string Briefing2;
    public static string Briefing3;
    public static string Briefing4;
    public static string Briefing5;
    public static string Briefing6;
    public static string Briefing7;
    public static string Briefing8;
    public static string Briefing9;
    public static string Briefing10;
    public static string Briefing11;
    public static string Briefing12;

    /// <summary>
    /// Button captions. Several are identical across languages: BtnStarten is "Battle" in the
    /// English, French, Spanish and German blocks, and BtnGameonline is "Infos" everywhere except
    /// Russian. A caption that matches another language's caption is therefore expected, and is not
    /// a sign that the block failed to run.
    /// </summary>
    public static string BtnWeiter;
    public static string BtnReturn;
    public static string BtnBeenden;
    public static string BtnOption_1;
    public static string BtnOption_2;
    public static string BtnAnleitung;
    public static string BtnSenden;
    public static string BtnNeustart;

    /// <summary>
    /// Headers and labels for the menu, memorial, options, loading, result and score screens. Many
    /// of them already end in a colon inside the string, so text placed next to them does not need
    /// one added.
    /// </summary>
    public static string BtnGameonline;
    public static string BtnStarten;
    public static string GedenkenHeader;
    /// <summary>
    /// The longest text, several sentences in one string. No language version contains a line
    /// break, so wrapping is left entirely to whatever component displays it.
    /// </summary>
    public static string GedenkenText;
    public static string GeschwaderHeader;
    public static string Optionen;
    public static string Profie;
    public static string Flugsteurung;
    public static string Ladelevel;
    /// <summary>
    /// Ends with a numbering abbreviation in the Latin-script blocks ("Nr." in English, French and
    /// German, "No." in Spanish). It therefore reads as a prefix for a number placed right after
    /// it.
    /// </summary>
    public static string Ergebnisheader;
    public static string Anwerter;
    public static string Scoreheader;
    /// <summary>
    /// Ends with a space in all six languages, so a value appended directly after it stays
    /// separated from the colon.
    /// </summary>
    public static string ScoreText1;
    /// <summary>
    /// Holds the no-connection message in every language. Despite its name, it is not a
    /// continuation of ScoreText1.
    /// </summary>
    public static string ScoreText2;
    public static string Scoresendheader;
    /// <summary>
    /// Short labels that end with an ASCII colon in every block, the Chinese one included. A value
    /// shown after them only needs a separating space.
    /// </summary>
    public static string Score;
    public static string Schuesse;
    public static string Treffer;
    public static string Punkte;
    public static string Time;
    public static string Name;
    /// <summary>
    /// Credits and thanks lines. Both carry a bracketed web address that is repeated word for word
    /// in every language block, so changing it means editing six places.
    /// </summary>
    public static string Credite;
    public static string Publisher;

    /// <summary>
    /// Texts for the end-of-game prompt. Neustarten, Weiterspielen and Spielbeende are questions
    /// with a space before the final "?" in every language, so they look alike wherever they are
    /// shown side by side.
    /// </summary>
    public static string HeaderEnde;
    public static string Neustarten;
    public static string Weiterspielen;
    /// <summary>
    /// The only text chosen per run rather than per language. Its value depends on
    /// GlobalVar.globalOrden and on nRand, so two starts with identical settings can show different
    /// remarks.
    /// </summary>
    public static string Beurteilung;

    /// <summary>
    /// Labels for the flight-control help. StickKlick and StickWisch use "&gt;" to separate an
    /// input from its effect, and StickHeader uses "&lt;&gt;" between its two parts, in all six
    /// languages.
    /// </summary>
    public static string StickHeader;
    public static string StickKlick;
    public static string StickWisch;
    public static string OnlineDocu;
    public static string Spielbeende;
    /// <summary>
    /// A full-sentence notice that results can only be added to a score with an internet
    /// connection. The class stores the text only and checks nothing about the connection itself.
    /// </summary>
    public static string Netzwerk;

    

    /// <summary>
    /// The random pick used for Beurteilung, set at the top of Start and read only by the remark
    /// chains. It is an instance field, so each component keeps its own last draw, while the string
    /// it selects is shared by all.
    /// </summary>
    private int nRand;
    // Start is called before the first frame update
    void Start()
    {

        // Random.Range with int arguments excludes the upper bound, so this yields 1, 2, 3 or 4
        // with equal chance and never 5. The number is drawn once, before branching, and reused by
        // whichever language block runs.
        nRand = UnityEngine.Random.Range(1, 5);
        // Language selection: 1 English, 2 French, 3 Spanish, 4 Russian, 5 Chinese. Every other
        // value, including 0, negatives and 6 or more, falls to the German default. Each block
        // assigns the complete set of fields, which is what keeps a language switch from leaving
        // stale text behind.
        switch (GlobalVar.globalLanguage) {

            // English block. The plain assignments come first and the remark choice last, so every
            // label is filled before the inner switch runs. The order of the plain assignments
            // among themselves has no effect.
            case 1:
                //EN
                Briefing1 = "Command: Detect and Land - Fly and find the Roter Sand Lighthouse - Fly back - Land back on the Aircraft Carrier.";
                Briefing2 = "Command: sink - place a freighter - shoot him until he sinks.";
                Briefing3 = "Command: Submerge - Place a Destroyer - Watch its Shoot - Try to Sink It.";
                // The figure 100 is written as digits inside this text in every language block.
                // Nothing in this class counts hits, so changing the mission target here only
                // changes what the player reads, and it has to be edited in all six blocks.
                Briefing4 = "Command: Meet - Place a battleship - Watch his shots - Try to land at least 100 hits.";
                Briefing5 = "Command: Detect - Find Enemy Convoy - Attention! Will be in heavy company - Probably a destroyer.";
                Briefing6 = "Command: Submerge - Convoy Up - Submerge a Provider in the Convoy - Watch for Destroyers.";
                Briefing7 = "Command: Distract - U-21 has been wound up - sink the destroyer - U-21 must be free again.";
                Briefing8 = "Command: Destroy - The Battleship continues pursuing U-21 - The Battleship must be sunk, give everything.";
                Briefing9 = "Command: Detect and sink - Find a sea port - Track freighters and prevent them from entering this port.";
                Briefing10 = "Command: Destroy - Catch the enemy aircraft with SECRET cargo, from the Sea Port.";
                Briefing11 = "Command: Destroy - Find and Destroy the Oil Silos in the Sea Port - The enemy's supplies must be destroyed.";
                Briefing12 = "Command: Total Destruction - Destroy all flying units, on the ground and in the air - Make the Sea Port the ground.";
                BtnWeiter = "go next";
                BtnReturn = "return";
                BtnBeenden = "end";
                BtnOption_1 = "Invert";
                BtnOption_2 = "Profi";
                BtnAnleitung = "Instructions";
                BtnSenden = "send";
                BtnNeustart = "reboot";
                BtnGameonline = "Infos";
                BtnStarten = "Battle";

                GedenkenHeader = "Memory";
                GedenkenText = "We commemorate the victims and their families who were killed or severely wounded by these killer machines produced by World War II, never again to come to war, not yesterday, not today and certainly not Tomorrow There is never never never a reason for war or armed force!";
                GeschwaderHeader = "For which Squadron do you want to fly?";
                Optionen = "Options:";
                OnlineDocu = "Online Docu";
                Profie = "Start as:";
                Flugsteurung = "Flight control";
                StickHeader = "Pilot Menu Model<>Cockpit";
                StickKlick = "click > activate";
                StickWisch = "swipe/press > change";
                Ladelevel = "Load Mission from Operation ...";
                Ergebnisheader = "Your intermediate result - Nr.";
                Anwerter = "Candidate for:";
                Scoreheader = "Your score:";
                ScoreText1 = "Your score is rank: ";
                ScoreText2 = "No connection";
                Scoresendheader = "Send Your Score";
                Score = "Score:";
                Schuesse = "Shots:";
                Treffer = "Hits:";
                Punkte = "Points:";
                Time = "Time:";
                Name = "Name:";
                Credite = "Music and Sound: Nordwind Audio - Translation: Google Translate - Tools: Unity, Oculus, Adobe, Blender3D, Gimp, Ubuntu, One, Audacity, Wine ... - Graphics, Programming, Idea and Story: Lukas Feldmann, Studio Nordlicht [www.nordlicht.example]";
                Publisher = "Thanks! To all contributors. [www.nordlicht-games.example]";
                HeaderEnde = "End";
                Neustarten = "Restart the game ?";
                Weiterspielen = "Continue the missions ?";
                Spielbeende = "Finish the game ?";
                Netzwerk = "If you want to add your results to a score at the end of the game, make sure you're connected to the internet";

                // globalOrden picks the tone of the remark: case 1 praises, case 2 encourages,
                // case 3 teases, and any other value reuses the praise set. Within a tone, nRand
                // 4, 3 and 2 select the first three remarks, and 1 lands on the final else.
                // Example: globalOrden 3 with nRand 2 gives "You have kitchen service for today!".
                switch (GlobalVar.globalOrden) {
                    case 1:
                        // The chain tests 4, then 3, then 2. Since Range never returns less than 1
                        // or more than 4, the final else covers exactly a draw of 1. If the range
                        // were ever widened, every extra value would also land on that last
                        // remark.
                        if (nRand == 4) {
                            Beurteilung = "You are Squadron Best!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "You are our King in heaven!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Welcome to our center!";
                        }
                        else
                            Beurteilung = "You are absolutely cool!";

                        break;
                    // Middle tone, same 4-3-2-else pattern. A draw of 4 gives "Ok - is that
                    // better!?", and a draw of 1 gives "Well - good average!".
                    case 2:
                        if (nRand == 4) {
                            Beurteilung = "Ok - is that better!?";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Hm - let's see when it starts!?";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Practice makes perfect - only courage!";
                        }
                        else
                            Beurteilung = "Well - good average!";

                        break;
                    // Teasing tone. A draw of 4 gives "My grandma is even better!", and a draw of
                    // 1 gives "Wipe yourself out - soldier!".
                    case 3:
                        if (nRand == 4) {
                            Beurteilung = "My grandma is even better!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Report to the grenades!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "You have kitchen service for today!";
                        }
                        else
                            Beurteilung = "Wipe yourself out - soldier!";

                        break;

                    // Repeats case 1 text for text. A globalOrden outside 1..3, for example 0,
                    // therefore shows a praise remark rather than leaving Beurteilung unset.
                    default:

                        if (nRand == 4) {
                            Beurteilung = "You are Squadron Best!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "You are our King in heaven!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Welcome to our center!";
                        }
                        else
                            Beurteilung = "You are absolutely cool!";

                        break;
                }
                // Required before the next case label, because C# does not allow execution to fall
                // from a non-empty case into the next one.
                break;

            // French block, reached for globalLanguage 2. It assigns the same fields in the same
            // order as the English block, so the two can be compared assignment by assignment when
            // a text is added.
            case 2:
                //FR
                Briefing1 = "Commande: Détecter et atterrir - voler et trouver le phare de sable rouge - Revenir - atterrir sur le porte-avions.";
                Briefing2 = "Commande: Evier - Placez un cargo - Tirez dessus jusqu'à ce qu'il coule.";
                Briefing3 = "Commande: Couler - Placez un destroyer - Surveillez son tir - Essayez de le couler.";
                Briefing4 = "Commande: Meet - Placez un cuirassé - Regardez ses tirs - Essayez d'atterrir au moins 100 coups.";
                Briefing5 = "Commande: Détecter - Trouver un convoi ennemi - Attention! Sera en lourde compagnie - Probablement un destroyer.";
                Briefing6 = "Commande: Submerge - Convoy Up - Submergez un fournisseur dans le convoi - Surveillez Destroyer.";
                Briefing7 = "Commande: Distract - U-21 a été blessé - coulez le destroyer - U-21 doit être libre à nouveau.";
                Briefing8 = "Commande: Détruire - Le cuirassé continue de poursuivre U-21 - Le cuirassé doit être coulé, tout donner.";
                Briefing9 = "Commande: Détecter et couler - Trouver un port maritime - Suivre les cargos et empêcher leur entrée dans ce port.";
                Briefing10 = "Command: Destroy - Attrapez l'avion ennemi avec une cargaison chargée SECRET depuis le port de mer.";
                Briefing11 = "Commande: Détruire - Trouver et détruire les silos à pétrole dans le port maritime - Les fournitures de l'ennemi doivent être détruites.";
                Briefing12 = "Commande: Destruction Totale - Détruisez toutes les unités volantes, au sol et dans les airs - faites du port maritime le fond de la terre.";
                BtnWeiter = "continue";
                BtnReturn = "back";
                BtnBeenden = "end";
                BtnOption_1 = "Inverser";
                BtnOption_2 = "Professionnel";
                BtnAnleitung = "Instructions";
                BtnSenden = "send";
                BtnNeustart = "reboot";
                BtnGameonline = "Infos";
                BtnStarten = "Battle";

                GedenkenHeader = "Mémoire";
                GedenkenText = "Nous commémorons les victimes et leurs familles qui ont été tuées ou gravement blessées par ces machines tueuses produites par la Seconde Guerre mondiale, pour ne plus jamais entrer en guerre, pas hier, pas aujourd'hui et certainement pas Demain Il n’ya jamais jamais de raison de guerre ou de force armée";
                GeschwaderHeader = "Pour quel escadron voulez-vous voler?";
                Optionen = "Options:";
                OnlineDocu = "Docu en ligne";
                Profie = "Commencez par:";
                Flugsteurung = "Contrôle de vol";

                StickHeader = "Modèle de menu pilote<>Cockpit";
                StickKlick = "cliquer > activer";
                StickWisch = "glisser/appuyer sur > changer";
                Ladelevel = "Charger la mission de l'opération ...";
                Ergebnisheader = "Votre résultat intermédiaire - Nr.";
                Anwerter = "Candidat pour:";
                Scoreheader = "Votre score:";
                ScoreText1 = "Votre score est classé: ";
                ScoreText2 = "Pas de connexion";
                Scoresendheader = "Envoyez votre scoren";
                Score = "Score:";
                Schuesse = "Shots:";
                Treffer = "Hits:";
                Punkte = "Points:";
                Time = "Time:";
                Name = "Nom:";
                Credite = "Musique et son: Nordwind Audio - Traduction: Google Translate - Outils: Unity, Oculus, Adobe, Blender3D, Gimp, Ubuntu, One, Audacity, Wine ... - Graphiques, Programmation, Idée et Histoire: Lukas Feldmann, Studio Nordlicht [www.nordlicht.example]";
                Publisher = "Merci! À tous les contributeurs. [www.nordlicht-games.example]";
                HeaderEnde = "End";
                Neustarten = "Redémarrer le jeu ?";
                Weiterspielen = "Continuer les missions ?";
                Spielbeende = "Terminer le jeu ?";
                Netzwerk = "Si vous souhaitez ajouter vos résultats à un score à la fin du jeu, assurez-vous d'être connecté à Internet";

                // Same tone selection as in English, but in case 1 and the default, nRand 3 gives
                // the welcome line and nRand 2 gives the "king in heaven" line. That is the
                // reverse of the English order, so the same draw does not produce matching remarks
                // across languages.
                switch (GlobalVar.globalOrden) {
                    case 1:
                        // French praise chain: 4 gives the best-squadron line, 3 the welcome line,
                        // 2 the king line, and 1 "Tu es vraiment cool!!".
                        if (nRand == 4) {
                            Beurteilung = "Vous êtes le meilleur escadron!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Bienvenue dans notre centre!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Vous êtes notre roi au ciel!";
                        }
                        else
                            Beurteilung = "Tu es vraiment cool!!";

                        break;
                    // The French middle tone keeps the English order: 4, 3 and 2 in turn, with 1
                    // giving "Bien - bonne moyenne!".
                    case 2:
                        if (nRand == 4) {
                            Beurteilung = "Ok - est-ce que c'est mieux!?";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Hm - voyons quand ça commence!?";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "La pratique rend parfait - seulement du courage!";
                        }
                        else
                            Beurteilung = "Bien - bonne moyenne!";

                        break;
                    case 3:
                        if (nRand == 4) {
                            Beurteilung = "Ma grand-mère est encore mieux!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Reportez-vous aux grenades!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Vous avez un service de cuisine pour aujourd'hui!";
                        }
                        else
                            Beurteilung = "Essuyez-vous, soldat!";

                        break;

                    // Mirrors French case 1, including its swapped 3 and 2. A globalOrden outside
                    // 1..3 shows the same French remark as globalOrden 1 for any draw.
                    default:

                        if (nRand == 4) {
                            Beurteilung = "Vous êtes le meilleur escadron!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Bienvenue dans notre centre!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Vous êtes notre roi au ciel!";
                        }
                        else
                            Beurteilung = "Tu es vraiment cool!!";

                        break;
                }
                // Closes the French block; as in English, a missing break here would not compile.
                break;

            // Spanish block, reached for globalLanguage 3. Its remark chains use the English
            // mapping of draws to remarks.
            case 3:
                //ES
                Briefing1 = "Comando: Detectar y aterrizar - Vuele y encuentre el Faro de arena roja - Vuelva a volar - Aterrice en el portaaviones";
                Briefing2 = "Comando: Fregadero - Coloca un carguero - dispárale hasta que se hunda";
                Briefing3 = "Comando: Sink - Place a Destroyer - Watch His Shoot - Intenta Sink It.";
                Briefing4 = "Comando: Meet - Coloca un acorazado - Mira sus disparos - Intenta aterrizar al menos 100 hits.";
                Briefing5 = "Comando: Detecta - Encuentra el convoy enemigo - ¡Atención! Estará en compañía pesada - Probablemente un destructor.";
                Briefing6 = "Comando: Submerge - Convoy Up - Sumergir a un proveedor en el Convoy - Watch for Destroyer.";
                Briefing7 = "Comando: Distracción - El U-21 ha sido herido - hundir el destructor - El U-21 debe estar libre nuevamente";
                Briefing8 = "Comando: Destruir - El acorazado continúa persiguiendo U-21 - El acorazado debe ser hundido, darlo todo";
                Briefing9 = "Comando: Detectar y hundir - Encontrar un puerto marítimo - Rastrear a los cargueros e impedir su entrada en este puerto.";
                Briefing10 = "Comando: Destruir: captura el avión enemigo con un cargamento SECRETO cargado, desde el puerto marítimo";
                Briefing11 = "Comando: Destruir: encontrar y destruir los silos de petróleo en el puerto marítimo: los suministros del enemigo deben ser destruidos";
                Briefing12 = "Comando: Destrucción total: destruye todas las unidades voladoras, en el suelo y en el aire, convierte el puerto marítimo en el fondo de la tierra";
                BtnWeiter = "continuar";
                BtnReturn = "atrás";
                BtnBeenden = "final";
                BtnOption_1 = "Invertir";
                BtnOption_2 = "Profesional";
                BtnAnleitung = "Instrucciones";
                BtnSenden = "enviar";
                BtnNeustart = "reiniciar";
                BtnGameonline = "Infos";
                BtnStarten = "Battle";

                GedenkenHeader = "Memoria";
                GedenkenText = "Conmemoramos a las víctimas y sus familias que fueron asesinadas o heridas por estas máquinas asesinas producidas por la Segunda Guerra Mundial, nunca más para venir a la guerra, ni ayer, ni hoy ni ciertamente no Mañana ¡Nunca hay nunca una razón para la guerra o la fuerza armada!";
                GeschwaderHeader = "¿Para qué escuadrón quieres volar?";
                Optionen = "Opciones:";
                OnlineDocu = "Docu en linea";
                Profie = "Comenzar como:";
                Flugsteurung = "Control de vuelo";
                StickHeader = "Piloto Menu Modelo<>Cockpit";
                StickKlick = "haga clic en > activar";
                StickWisch = "deslizar/presionar > cambiar";
                Ladelevel = "Cargar misión desde la operación ...";
                Ergebnisheader = "Su resultado intermedio - No.";
                Anwerter = "Candidato para:";
                Scoreheader = "Tu puntuación:";
                ScoreText1 = "Tu puntaje es rango: ";
                ScoreText2 = "Sin conexión";
                Scoresendheader = "Envía tu puntuación";
                Score = "Puntuación:";
                Schuesse = "Disparos:";
                Treffer = "Hits:";
                Punkte = "Puntos:";
                Time = "Tiempo:";
                Name = "Nombre:";
                Credite = "Música y sonido: Nordwind Audio - Traducción: Google Translate - Herramientas: Unity, Oculus, Adobe, Blender3D, Gimp, Ubuntu, One, Audacity, Wine ... - Gráficos, Programación, Idea y historia: Lukas Feldmann, Studio Nordlicht [www.nordlicht.example]";
                Publisher = "¡Gracias! A todos los colaboradores. [www.nordlicht-games.example]";
                HeaderEnde = "Fin";
                Neustarten = "¿Reiniciar el juego ?";
                Weiterspielen = "¿Continuar las misiones ?";
                Spielbeende = "¿ Terminar el juego ?";
                Netzwerk = "Si deseas agregar tus resultados a una puntuación al final del juego, asegúrate de estar conectado a Internet";

                // Example: globalOrden 1 with nRand 3 gives "Tú eres nuestro Rey en el cielo".
                // With nRand 1, all three checks fail and the final else gives "¡Eres
                // absolutamente genial!!".
                switch (GlobalVar.globalOrden) {
                    case 1:
                        if (nRand == 4) {
                            Beurteilung = "¡Eres el mejor escuadrón!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Tú eres nuestro Rey en el cielo";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "¡Bienvenido a nuestro centro!";
                        }
                        else
                            Beurteilung = "¡Eres absolutamente genial!!";


                        break;
                    case 2:
                        if (nRand == 4) {
                            Beurteilung = "Ok, ¿es mejor!?";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Hm - ¡veamos cuando empieza!?";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "¡La práctica hace perfecto, solo el coraje!";
                        }
                        else
                            Beurteilung = "Bueno - buen promedio!";
                        break;
                    // Teasing tone in Spanish. For example, globalOrden 3 with nRand 4 gives "¡Mi
                    // abuela es aún mejor!".
                    case 3:
                        if (nRand == 4) {
                            Beurteilung = "¡Mi abuela es aún mejor!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "¡Informe a las granadas!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Tienes servicio de cocina por hoy!";
                        }
                        else
                            Beurteilung = "E¡Límpiate, soldado!";

                        break;

                    // Identical to Spanish case 1, so unknown globalOrden values still produce a
                    // praise remark.
                    default:

                        if (nRand == 4) {
                            Beurteilung = "¡Eres el mejor escuadrón!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Tú eres nuestro Rey en el cielo";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "¡Bienvenido a nuestro centro!";
                        }
                        else
                            Beurteilung = "¡Eres absolutamente genial!!";
                        break;
                }
                break;
            // Russian block, reached for globalLanguage 4. It is the only block that also
            // translates BtnGameonline, and one of two, with Chinese, that translates BtnStarten.
            case 4:
            //RU
            Briefing1 = "Команда: Обнаружение и приземление - летите и найдите маяк с красным песком - летите назад - приземлитесь на авианосце.";
                Briefing2 = "Команда: Раковина - Поставь грузовое судно - стреляй в него, пока он не утонет.";
                Briefing3 = "Команда: Раковина - Поместите Разрушителя - Наблюдайте за Его выстрелом - Попытайтесь Утащить Его.";
                Briefing4 = "Команда: знакомься - ставь линкор - следи за его выстрелами - постарайся нанести не менее 100 ударов.";
                Briefing5 = "Команда: Обнаружить - Найти вражеского конвоя - Внимание! Будет в тяжелой компании - возможно, разрушитель.";
                Briefing6 = "Команда: Погружение - Конвой вверх - Погрузить провайдера в Конвой - Следи за разрушителем.";
                Briefing7 = "Порядок: отвлекать - U-21 был ранен - \u200B\u200Bпотопить эсминец - U-21 должен быть снова свободен.";
                Briefing8 = "Порядок: уничтожить - линкор продолжает преследовать U-21 - линкор должен быть потоплен, отдать все.";
                Briefing9 = "Команда: Обнаружить и утопить - Найти морской порт - Отслеживать фрахтовщики и предотвращать его заход в этот порт.";
                Briefing10 = "Команда: Destroy - поймать вражеский самолет с СЕКРЕТНЫМ грузом из Морского порта.";
                Briefing11 = "Команда: уничтожить - найти и уничтожить нефтяные бункеры в морском порту - запасы противника должны быть уничтожены.";
                Briefing12 = "Команда: Total Destruction - уничтожить все летающие юниты, на земле и в воздухе - сделать морской порт нижней частью земли.";
                BtnWeiter = "продолжить";
                BtnReturn = "назад";
                BtnBeenden = "конец";
                BtnOption_1 = "Инвертировать";
                BtnOption_2 = "Профессионал";
                BtnAnleitung = "Инструкции";
                BtnSenden = "отправить";
                BtnNeustart = "перезагрузка";
                BtnGameonline = "Информация";
                BtnStarten = "Битва";

                GedenkenHeader = "Память";
                GedenkenText = "Мы чтим память жертв и их семей, которые были убиты или тяжело ранены этими машинами-убийцами, произведенными во время Второй мировой войны, чтобы никогда больше не вступать в войну, ни вчера, ни сегодня, и уж точно не Завтра Никогда не бывает повода для войны или вооруженной силы!";
                GeschwaderHeader = "Для какой эскадрильи вы хотите летать?";
                Optionen = "Опции:";
                OnlineDocu = "Интернет Документ";
                Profie = "Начать как:";
                Flugsteurung = "управление полетом";
                StickHeader = "Модель пилотного меню<>Кабина";
                StickKlick = "нажмите > активировать";
                StickWisch = "проведите/нажмите > изменить";
                Ladelevel = "Загрузить миссию из операции ...";
                Ergebnisheader = "Ваш промежуточный результат - Нет.";
                Anwerter = "кандидат на:";
                Scoreheader = "Ваша оценка:";
                ScoreText1 = "Ваша оценка - рейтинг: ";
                ScoreText2 = "Нет связи";
                Scoresendheader = "Отправить ваш счет";
                Score = "Оценка:";
                Schuesse = "Shots:";
                Treffer = "Hit:";
                Punkte = "очки:";
                Time = "время:";
                Name = "Имя:";
                Credite = "Музыка и звук: Nordwind Audio - Перевод: Google Translate - Инструменты: Unity, Oculus, Adobe, Blender3D, Gimp, Ubuntu, One, Audacity, Wine ... - Графика, программирование, идея и история: Lukas Feldmann, Studio Nordlicht [www.nordlicht.example]";
                Publisher = "Спасибо! Всем участникам. [www.nordlicht-games.example]";
                HeaderEnde = "Конец";
                Neustarten = "Перезагрузить игру ?";
                Weiterspielen = "Продолжить миссии ?";
                Spielbeende = "Завершить игру ?";
                Netzwerk = "Если вы хотите добавить свои результаты к счету в конце игры, убедитесь, что вы подключены к Интернету";

                // The Russian chains follow the English mapping. For example, globalOrden 2 with
                // nRand 2 gives "Практика совершенствует - только смелость!".
                switch (GlobalVar.globalOrden) {
                    case 1:
                        if (nRand == 4) {
                            Beurteilung = "Вы лучший эскадрон!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Ты наш Царь на небесах!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Добро пожаловать в наш центр!";
                        }
                        else
                            Beurteilung = "Вы абсолютно крутые!";


                        break;
                    case 2:
                        if (nRand == 4) {
                            Beurteilung = "Хорошо - это лучше!?";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Хм - посмотрим, когда это начнется!?";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Практика совершенствует - только смелость!";
                        }
                        else
                            Beurteilung = "Хорошо - хороший средний!";
                        break;
                    // Russian teasing tone. The draw of 1 lands on the final else, as in every
                    // other chain.
                    case 3:
                        if (nRand == 4) {
                            Beurteilung = "Моя бабушка еще лучше!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Сообщите гранатам!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "У вас на сегодня кухонный сервис!";
                        }
                        else
                            Beurteilung = "Сотри себя - солдат!";

                        break;

                    // Same texts as Russian case 1.
                    default:

                        if (nRand == 4) {
                            Beurteilung = "Вы лучший эскадрон!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Ты наш Царь на небесах!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Добро пожаловать в наш центр!";
                        }
                        else
                            Beurteilung = "Вы абсолютно крутые!";
                        break;
                }
                break;
            // Chinese block, reached for globalLanguage 5. The briefings use a full-width colon
            // after the command word, while the short labels use an ASCII colon. Any code that
            // splits or matches on ":" would treat these two groups differently.
            case 5:
             //CN
               	Briefing1 = "命令：探测并着陆 - 飞行并找到红沙灯塔 - 飞回来 - 回到航空母舰上。";
                Briefing2 = "命令：沉没 - 放置一个货轮 - 射击他，直到他下沉。";
                Briefing3 = "命令：沉没 - 放置一艘驱逐舰 - 观察他的射击 - 试着沉没它。";
                Briefing4 = "命令：见面 - 放置一艘战舰 - 观察他的投篮 - 试着降落至少100次。";
                Briefing5 = "命令：侦测 - 找到敌人的车队 - 注意！将在重型公司 - 可能是一个驱逐舰。";
                Briefing6 = "命令：淹没 - 拯救者 - 将一名提供者淹没在车队中 - 注意驱逐舰。";
                Briefing7 = "命令：分散 -  U-21受伤 - 沉没驱逐舰 -  U-21必须再次自由。";
                Briefing8 = "命令：毁灭 - 战列舰继续追击U-21  - 战列舰必须沉没，放弃一切。";
                Briefing9 = "命令：探测和下沉 - 找到一个海港 - 跟踪货轮并防止它进入这个港口。";
                Briefing10 = "命令：摧毁 - 从海港捕获装有SECRET货物的敌机。";
                Briefing11 = "命令：摧毁 - 在海港找到并摧毁石油筒仓 - 必须摧毁敌人的物资。";
                Briefing12 = "命令：完全毁灭 - 摧毁地面和空中的所有飞行单位 - 使海港成为地球的底部。";
                BtnWeiter = "继续";
                BtnReturn = "回";
                BtnBeenden = "结束";
                BtnOption_1 = "反转";
                BtnOption_2 = "专业";
                BtnAnleitung = "指令";
                BtnSenden = "发送";
                BtnNeustart = "重启";
                BtnGameonline = "Infos";
                BtnStarten = "战斗";

                GedenkenHeader = "记忆";
                GedenkenText = "我们纪念被第二次世界大战生产的这些杀手机器杀死或严重受伤的受害者及其家人，再也没有发动战争，不是昨天，不是今天，当然不是 明天永远不会有战争或武装力量的理由！";
                GeschwaderHeader = "你想飞哪个中队?";
                Optionen = "选项:";
                OnlineDocu = "在线文件";
                Profie = "开始于:";
                Flugsteurung = "飞行控制";
                StickHeader = "飞行员菜单模型<>驾驶舱";
                StickKlick = "单击 > 激活";
                StickWisch = "滑动/按 > 更改";
                Ladelevel = "从操作加载任务 ...";
                Ergebnisheader = "你的中间结果 - 没有。";
                Anwerter = "竞争者:";
                Scoreheader = "你的分数:";
                ScoreText1 = "你的分数是空间: ";
                ScoreText2 = "没有联系";
                Scoresendheader = "发送你的分数";
                Score = "得分:";
                Schuesse = "射击:";
                Treffer = "点击:";
                Punkte = "要点:";
                Time = "时间:";
                Name = "名称:";
                Credite = "音乐和声音: Nordwind Audio - Übersetzung: Google Translate - Tools: Unity, Oculus, Adobe, Blender3D, Gimp, Ubuntu, One, Audacity, Wine... - 图形，编程，理念和故事:  Lukas Feldmann, Studio Nordlicht [www.nordlicht.example]";
                Publisher = "谢谢！ 对所有贡献者. [www.nordlicht-games.example]";
                HeaderEnde = "结束";
                Neustarten = "重启游戏 ?";
                Weiterspielen = "继续执行任务 ?";
                Spielbeende = "完成游戏 ?";
                Netzwerk = "如果您想在游戏结束时将结果添加到乐谱中，请确保您已连接到互联网";
                // The Chinese chains use the English mapping. For example, globalOrden 1 with
                // nRand 4 gives "你是中队最棒的!".
                switch (GlobalVar.globalOrden) {
                    case 1:
                        if (nRand == 4) {
                            Beurteilung = "你是中队最棒的!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "你是我们在天堂的王!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "欢迎来到我们的中心!";
                        }
                        else
                            Beurteilung = "你绝对很酷!";


                        break;
                    // Middle tone in Chinese. A draw of 1 gives "嗯 - 平均水平!".
                    case 2:
                        if (nRand == 4) {
                            Beurteilung = "好的 - 那更好吗!?";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "嗯 - 让我们看看它什么时候开始!?";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "实践是完美的 - 只有勇气!";
                        }
                        else
                            Beurteilung = "嗯 - 平均水平!";
                        break;
                    case 3:
                        if (nRand == 4) {
                            Beurteilung = "我的奶奶更好!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "向手榴弹报告!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "今天你有厨房服务!";
                        }
                        else
                            Beurteilung = "擦干自己 - 士兵!";
                        break;

                    // Same texts as Chinese case 1.
                    default:

                        if (nRand == 4) {
                            Beurteilung = "你是中队最棒的!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "你是我们在天堂的王!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "欢迎来到我们的中心!";
                        }
                        else
                            Beurteilung = "你绝对很酷!";
                        break;
                }
                break;

            // German default, used for globalLanguage 0, 6 or any other value outside 1..5. German
            // is therefore what shows whenever the language setting holds none of the listed
            // numbers.
            default:
                //DE

                Briefing1 = "Befehl: Aufspüren und Landen - Fliege und finde den Leuchtturm Roter Sand - Fliege zurück - Lande wieder auf den Flugzeugträger.";
                // The same twelve missions in the same order as the other blocks. These are the
                // briefings that any unlisted language value ends up showing.
                Briefing2 = "Befehl: Versenken - Orte einen Frachter - Schiesse auf ihn, bis er sinkt.";
                Briefing3 = "Befehl: Versenken - Orte einen Zerstörer - Achte auf seinen Beschuss - versuche ihn zu versenken.";
                Briefing4 = "Befehl: Treffen - Orte ein Schlachtschiff - Achte auf seinen Beschuss - versuche min. 100 Treffer zu landen.";
                Briefing5 = "Befehl: Aufspüren - Finde feindlichen Konvoi - Achtung! wird in schwerer Begleitung sein - Vermutlich ein Zerstörer.";
                Briefing6 = "Befehl: Versenken - Konvoi aufbringen - Versenke ein Versorger im Konvoi - Achte auf Zerstörer.";
                Briefing7 = "Befehl: Ablenken - U-21 wurde Aufgebracht - versenke den Zerstörer - U-21 muss wieder frei kommen.";
                Briefing8 = "Befehl: Zerstören - Das Schlachtschiff verfolgt weiter U-21 - Das Schlachtschiff muss versenkt werden, gib alles.";
                Briefing9 = "Befehl: Aufspüren und versenken - Finde einen See-Hafen - Verfolge Frachter und verhindere sein einlaufen in diesen Hafen.";
                Briefing10 = "Befehl: Zerstören - Fang das Feind-Flugzeuge mit GEHEIM beladener Fracht, vom See-Hafen, ab. ";
                Briefing11 = "Befehl: Zerstören - Finde und Zerstöre die Öl-Silos im See-Hafen - Der Nachschub des Feindes muss zerstört werden.";
                Briefing12 = "Befehl: Totale Zerstörung - Zerstöre alle fliegenden Einheiten, zu Boden und in der Luft - Mach den See-Hafen den Erdboden gleich.";
                BtnWeiter = "weiter";
                BtnReturn = "zurück";
                BtnBeenden = "beenden";
                BtnOption_1 = "Invertieren";
                BtnOption_2 = "Profi";
                BtnAnleitung = "Anleitung";
                BtnSenden = "senden";
                BtnNeustart = "Neustart";
                BtnGameonline = "Infos";
                BtnStarten = "Battle";

                GedenkenHeader = "Gedenken";
                GedenkenText = "Wir gedenken den Opfern und deren Familien, die durch diese Killer-Maschinen, die der 2. Weltkrieg hervorgebracht hat, getötet oder schwer verwundet wurden. Niemals darf es wieder zu einem Krieg kommen, nicht gestern, nicht heute und erst recht nicht morgen. Es gibt nie nie nie einen Grund, für einen Krieg oder Waffengewalt!";
                GeschwaderHeader = "Für welches Geschwader willst du fliegen?";
                Optionen = "Optionen:";
                OnlineDocu = "Online Doku";
                Profie = "Starten als:";
                Flugsteurung = "Flug-Steuerung";
                StickHeader = "Pilot Menu Model<>Cockpit";
                StickKlick = "klicken > aktivieren";
                StickWisch = "wischen/drücken > wechsel";
                Ladelevel = "Lade Mission von Operation...";
                Ergebnisheader = "Dein Zwischenergebnis - Nr.";
                Anwerter = "Anwärter auf:";
                Scoreheader = "Dein Spielergebnis:";
                ScoreText1 = "Dein Score ist Platz: ";
                ScoreText2 = "Keine Verbindung";
                Scoresendheader = "Dein Score senden";
                Score = "Score:";
                Schuesse = "Schuesse:";
                Treffer = "Treffer:";
                Punkte = "Punkte:";
                Time = "Zeit:";
                Name = "Name:";
                Credite = "Musik und Sound: Nordwind Audio - Übersetzung: Google Translate - Tools: Unity, Oculus, Adobe, Blender3D, Gimp, Ubuntu, One, Audacity, Wine... - Grafik, Programmierung, Idee und Story:  Lukas Feldmann, Studio Nordlicht [www.nordlicht.example]";
                Publisher = "Danke! an alle Mitwirkenden. [www.nordlicht-games.example]";
                HeaderEnde = "Ende";
                Neustarten = "Das Spiel neu starten ?";
                Weiterspielen = "Die Missionen weiterspielen ?";
                Spielbeende = "Das Spiel beenden ?";
                Netzwerk = "Wenn du am Ende des Spieles deine Ergebnisse in einen Score eintragen möchtest, stelle sicher, dass du mit dem Internet verbunden bist.";

                // German remark choice. For example, globalOrden 1 with nRand 1 skips all three
                // checks and ends on "Du bist absolut cool!", while nRand 4 gives "Du bist
                // Geschwader-Bester!".
                switch (GlobalVar.globalOrden) {
                    case 1:
                        if (nRand == 4) {
                            Beurteilung = "Du bist Geschwader-Bester!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Du bist unser King im Himmel!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Willkommen in unserer Mitte!";
                        }
                        else
                            Beurteilung = "Du bist absolut cool!";


                        break;
                    case 2:
                        if (nRand == 4) {
                            Beurteilung = "Ok - geht das auch besser!?";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Hm - mal sehen wann es los geht!?";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Übung macht den Meister - nur Mut!";
                        }
                        else
                            Beurteilung = "Naja - guter Durchschnitt!";
                        break;
                    // German teasing tone. For example, globalOrden 3 with nRand 2 gives "Du hast
                    // für heute Küchendienst!".
                    case 3:
                        if (nRand == 4) {
                            Beurteilung = "Da ist meine Oma noch besser!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Melde dich bei den Granatieren!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Du hast für heute Küchendienst!";
                        }
                        else
                            Beurteilung = "Wein dich aus - Soldat!";
                        break;

                    // Same as German case 1, so this is the result when both switches fall to
                    // their defaults.
                    default:

                        if (nRand == 4) {
                            Beurteilung = "Du bist Geschwader-Bester!";
                        }
                        else
                            if (nRand == 3) {
                            Beurteilung = "Du bist unser King im Himmel!";
                        }
                        else
                            if (nRand == 2) {
                            Beurteilung = "Willkommen in unserer Mitte!";
                        }
                        else
                            Beurteilung = "Du bist absolut cool!";
                        break;
                }
                // After this, Start returns with every static field set for the chosen language
                // and Beurteilung holding one of four remarks. Nothing here changes the fields
                // again until another Start call.
                break;
        }
    }
}
