/*
 * Holds each UI string as a public field and switches them between English and Russian. The object
 * survives scene loads and resets to English in Start. Other code calls Translate with "eng" or
 * "rus" and then reads the fields. Any other code leaves every field as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageBase : MonoBehaviour
{
    /// <summary>
    /// Start immediately overwrites these initializers with Translate("eng"), so after Start
    /// readers see those values instead; for example, ch2 and ch3 read Joe and Miller only after
    /// that call.
    /// </summary>
    public string 
    NewGame = "Play",
    Character = "Characters",
    Options = "Options",
    Exit = "Exit",
    
    levelselect = "Level Select",
    lvl1 = "Sahara",
    lvl2 = "Pyramid",
    lvl3 = "Village",
    lvl4 = "Graveyard",

    ch1 = "Bob",
    ch2 = "Bob2",
    ch3 = "Bob2",
    heart = "Amount of lives",
    selection = "Selected",
    selection2 = "Selected",
    selection3 = "Selected",

    select1 = "Select",
    select2 = "Select",
    select3 = "Select",

    bu1 = "Buy          50",
    bu2 = "Buy           50",

    Settings = "Settings",
    Music = "Music",
    Effects = "Effects",
    Drawing = "Drawing",
    Language = "Language",
    MusicOn = "ON",
    MusicOff = "OFF",
    EffectsOn = "ON",
    EffectsOff = "OFF",
    DrawingMax = "MAX",
    DrawingMin = "MIN",
    LanguageEng = "ENG",
    LanguageRus = "RUS",

    Priz_text = "RUS",
    Priz_look = "Watch",

    again = "LET'S TRY AGAIN?",
    again2 = "LET'S TRY AGAIN?",

    liven = "LIVEN UP",
    look = "VIEW VIDEO",
    pas = "PASS",
    ag = "AGAIN",
    menu = "ON THE MENU",
    received = "RECEIVED",
    sensitivity = "Sensitivity";
    void Start()
    {
        // Keeps this object, and so the last chosen strings, alive across scene loads instead of
        // rebuilding them per scene.
        DontDestroyOnLoad(gameObject);
        // Start runs once per instance, so the language always begins as English, and a later
        // Translate call is needed to show Russian.
        Translate("eng");
    }
    public void Translate(string languageCode)
    {
        // Both branches assign the same set of fields, so switching back and forth never leaves a
        // field in the other language.
        if (languageCode == "eng")
        {
            NewGame = "Play";
            Character = "Characters";
            Options = "Options";
            Exit = "Exit";

            
            levelselect = "Level Select";
            lvl1 = "Sahara";
            lvl2 = "Pyramid";
            lvl3 = "Village";
            lvl4 = "Graveyard";

            ch1 = "Bob";
            ch2 = "Joe";
            ch3 = "Miller";
            heart = "Amount of lives";
            selection = "Selected";
            selection2 = "Selected";
            selection3 = "Selected";

            select1 = "Select";
            select2 = "Select";
            select3 = "Select";

            // The price 50 is part of the label text, padded with spaces, so changing the price
            // means editing both language branches.
            bu1 = "Buy          50";
            bu2 = "Buy          50";

            Settings = "Settings";
            Music = "Music";
            Effects = "Effects";
            Drawing = "Drawing";
            Language = "Language";
            MusicOn = "ON";
            MusicOff = "OFF";
            EffectsOn = "ON";
            EffectsOff = "OFF";
            DrawingMax = "MAX";
            DrawingMin = "MIN";
            LanguageEng = "ENG";
            LanguageRus = "RUS";

            // The \n characters break the prize prompt into three lines in whatever text component
            // shows it.
            Priz_text = "Do you want to get free \n         х5 ?\n  Watch the video and get a gift!";
            Priz_look = "Watch";

            again = "LET'S TRY AGAIN?";
            again2 = "LET'S TRY AGAIN?";

            liven = "LIVEN UP";
            look = "VIEW VIDEO";
            pas = "PASS";
            ag = "AGAIN";
            menu = "ON THE MENU";
            received = "RECEIVED";
            sensitivity = "Sensitivity";
        }
                              
        // Codes are compared exactly, so "ENG" or "Rus" match neither branch.
        if (languageCode == "rus")    
        {                     
            NewGame = "Играть";
            Character = "Персонажи";
            Options = "Опции";
            Exit = "Выход";

           
            levelselect = "Выбор уровня";
            lvl1 = "Пустыня";
            lvl2 = "Пирамида";
            lvl3 = "Городок";
            lvl4 = "Кладбище";

            // Character names are the same in both languages.
            ch1 = "Bob";
            ch2 = "Joe";
            ch3 = "Miller";
            heart = "Количество жизней";
            selection = "Выбран";
            selection2 = "Выбран";
            selection3 = "Выбран";

            select1 = "Выбрать";
            select2 = "Выбрать";
            select3 = "Выбрать";

            bu1 = "Купить       50";
            bu2 = "Купить        50";

            Settings = "Настройки";
            Music = "Музыка";
            Effects = "Эффекты";
            Drawing = "Прорисовка";
            Language = "Язык";
            MusicOn = "ВКЛ";
            MusicOff = "ВЫКЛ";
            EffectsOn = "ВКЛ";
            EffectsOff = "ВЫКЛ";
            DrawingMax = "МАКС";
            DrawingMin = "МИН";
            LanguageEng = "АНГ";
            LanguageRus = "РУС";

            Priz_text = "Хочешь бесплатно получить \n         х5 ?\n  Посмотри видео и получишь подарок!";
            Priz_look = "Смотреть";

            again = "ПОПРОБУЕМ ЕЩЕ РАЗ?";
            again2 = "ПОПРОБУЕМ ЕЩЕ РАЗ?";

            liven = "ОЖИВИТЬ";
            look = "ПОСМОТРЕТЬ ВИДЕО";
            pas = "ПРОПУСК";
            ag = "ЕЩЕ РАЗ";
            menu = "В МЕНЮ";
            received = "ПОЛУЧЕНО";
            // The Russian label carries a hyphen and a line break, splitting the word over two
            // lines, while the English one stays on a single line.
            sensitivity = "Чувстви-\nтельность";
        }
    }
}
