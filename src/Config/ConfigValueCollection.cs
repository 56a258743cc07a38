/*
 * A list of config values kept in an untyped ArrayList behind a typed Add and indexer, plus All,
 * which builds every program setting in a fixed order. A value's position is its insertion order,
 * so code that reaches values by index depends on the order of the Add calls in All. Each entry is
 * created with English, German and Spanish names, a default and, for numbers and filters, a range
 * and three step sizes.
 */
using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO.Config
{
    public class ConfigValueCollection : IEnumerable
    {
        /// <summary>
        /// Add is the only public way in and accepts only ConfigValue, so the indexer's cast holds
        /// for elements added through it.
        /// </summary>
        protected ArrayList _values;

        public static ConfigValueCollection All()
        {
            // All returns 21 values, numbered 0 to 20 in the order below.
            ConfigValueCollection config = new ConfigValueCollection();

            config.Add(new ConfigValueBool(ConfigValues.EdgeDetection, "Edge detection", "Kantendetektion", "Detección de bordes", true));
            // ConfigValueInt arguments after the names are default, minimum, maximum and step
            // sizes one to three. Zoom is a percentage, so the default 100 means a scale of 1.0
            // and the steps are 1, 100 and 200.
            config.Add(new ConfigValueInt(ConfigValues.Zoom, "Zoom", "Zoom", "Enfocar", 100, 1, 1000, 1, 100, 200));
            config.Add(new ConfigValueBool(ConfigValues.FollowMousepointer, "Follow mousepointer", "Mauszeiger folgen", "Seguir el puntero del mouse", true));
            config.Add(new ConfigValueBool(ConfigValues.FollowFocus, "Follow focus", "Fokus folgen", "Sigue el enfoque", false));
            config.Add(new ConfigValueBool(ConfigValues.ShowBrailleline, "Show brailleline", "Braillezeile anzeigen", "Mostrar pantalla Braille", false));
            config.Add(new ConfigValueBool(ConfigValues.SpeakKeys, "Speak keys", "Tastendrücke sprechen", "Hablar pulsaciones de teclas", false));
            config.Add(new ConfigValueBool(ConfigValues.SpeakElement, "Speak element", "Elemente vorlesen", "Leer elementos", true));
            config.Add(new ConfigValueBool(ConfigValues.ShowElementInBrailleline, "Show element in brailleline", "Element in Braillezeile anzeigen", "Mostrar elemento en pantalla braille", false));
            config.Add(new ConfigValueBool(ConfigValues.Invert, "Invert", "Invertieren", "Invertido", false));

            config.Add(new ConfigValueBool(ConfigValues.SoundDeviceMute, "System speakers mute", "Systemlautstärke stumm", "Volumen del sistema silenciado", false));
            config.Add(new ConfigValueInt(ConfigValues.SoundDeviceVolume, "System speakers volume", "Systemlautstärke", "Volumen del sistema", 50, 0, 100, 1, 10, 20));
            config.Add(new ConfigValueButton(ConfigValues.ZALBEVIOExit, "ZALBEVIO exit", "ZALBEVIO beenden", "Salir de ZALBEVIO"));
            config.Add(new ConfigValueInt(ConfigValues.MouseStep, "Mouse step", "Maus Schrittweite", "Incremento del mouse", 5, 1, 50, 1, 5, 100));

            config.Add(new ConfigValueButton(ConfigValues.SpeakTime, "Speak time", "Spreche Uhrzeit", "Hablar tiempo"));
            config.Add(new ConfigValueInt(ConfigValues.SpeakRate, "Speak rate", "Sprechgeschwindigkeit", "Velocidad de la voz", 0, 1, 12, 1, 2, 5));
            config.Add(new ConfigValueBool(ConfigValues.ShowMousepointer, "Show Mousepinter", "Mauszeiger anzeigen", "Mostrar puntero del mouse", false));
            config.Add(new ConfigValueInt(ConfigValues.MousepointerSpeed, "Mousepointer speed", "Mauszeiger Blinkgeschwindigkeit", "Velocidad de parpadeo del puntero del mouse", 2, 1, 10, 1, 2, 5 ));


            // Each filter gets its own new Filter as a default template, plus a 0 to 255 range and
            // steps 1, 10 and 50 that its From and To children share.
            config.Add(new ConfigValueFilter(ConfigValues.FilterGray, "Filter gray", "Filter Grau", "Filtro gris", new Filter(true, true, 80, 120), 0, 255, 1, 10, 50));
            config.Add(new ConfigValueFilter(ConfigValues.FilterRed, "Filter red", "Filter Rot", "Filtro rojo", new Filter(false, true, 80, 120), 0, 255, 1, 10, 50));
            config.Add(new ConfigValueFilter(ConfigValues.FilterGreen, "Filter green", "Filter Grün", "Filtro verde", new Filter(false, true, 80, 120), 0, 255, 1, 10, 50));
            config.Add(new ConfigValueFilter(ConfigValues.FilterBlue, "Filter blue", "Filter Blau", "Filtro azul", new Filter(false, true, 80, 120), 0, 255, 1, 10, 50));

            return config;
        }

        public ConfigValueCollection()
        {
            _values = new ArrayList();
        }

        public int Add(ConfigValue value)
        {
            // Returns the new element's index, as ArrayList.Add does.
            return _values.Add(value);
        }

        public int Count
        {
            get
            {
                return _values.Count;
            }
        }

        public ConfigValue this[int index]
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from ArrayList.
            get { return (ConfigValue)_values[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            // Yields elements as object; foreach loops with a ConfigValue loop variable cast each
            // one.
            return _values.GetEnumerator();
        }

        public override string ToString()
        {
            return String.Format("Count={0}", _values.Count);
        }
    }
}
