/*
 * Describes the XML document of protection zones that XmlSerializer turns into objects and back.
 * The document holds a PROTECTIONDEVICE element with two string values, a PROTECTEDOBJECT list of
 * name/value parameters, and a Zones list. Each zone carries its own parameters plus Cartesian and
 * polar point lists. Every list is an untyped ArrayList, so each one declares its item type with
 * XmlArrayItem. Each list is also created by its initializer, so the serializer can add the items
 * it reads into a list that already exists. Parameter values stay strings here; code such as
 * FindParametr in the form interprets them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace WorkWithXRIO
{
    #region
    //Структура класса DataXml:
    /*
     * PROTECTEDOBJECT - массив параметров (Parameter) защищаемого объекта
     * Zones - массив зон (Zone)
     * -Zone - элемент xml
     * --Parameter - класс, определен ниже, содержит список аргументов для Zone
     * --Decartc - класс, определен ниже, содержит массивы точек - относится к Zone
     * ---Point - класс, определен ниже, содержит х и у 
     * --Polarc - класс, определен ниже, содержит массивы точек
     * ---PolarPoint - класс, определен ниже, содержит поля z и fi (полярные координаты)
     * 
     */
    #endregion
    [Serializable()]
    
    public class DataXml
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the root object before
        /// filling it from the file.
        /// </summary>
        public DataXml()
        {
        }

        /// <summary>
        /// Private, so XmlSerializer skips it; a new WwRIO form is built with every DataXml,
        /// including each one the serializer creates while reading.
        /// </summary>
        private WwRIO wob = new WwRIO();

        /// <summary>
        /// Written as the PROTECTIONDEVICE element with DEVICE and LINEANGLE child elements;
        /// LINEANGLE is kept as text and is not parsed here.
        /// </summary>
        public class PROTECTIONDEVICE
        {
            [XmlElement(ElementName = "DEVICE")]
            public String DEVICE { get; set; }

            [XmlElement(ElementName = "LINEANGLE")]
            public String LINEANGLE { get; set; }
        }

        /// <summary>
        /// Initialized, so an empty PROTECTIONDEVICE element is still written when DEVICE and
        /// LINEANGLE are null.
        /// </summary>
        [XmlElement(ElementName = "PROTECTIONDEVICE")]
        public PROTECTIONDEVICE protectiondeviceob = new PROTECTIONDEVICE();

        /// <summary>
        /// One item of the Zones list; name and type become the ZoneName and ZoneType attributes,
        /// while Parameters, Decart and Polar become child elements named after the fields.
        /// </summary>
        public class Zone
        {

            /// <summary>
            /// NonSerialized matters only to binary serialization; XmlSerializer already ignores
            /// this private field and works through the public name property.
            /// </summary>
            [NonSerialized]
            private string nname;
            [XmlAttribute(AttributeName = "ZoneName")]
            public string name
            {
                get { return this.nname; }
                set { this.nname = value; }
            }

            [NonSerialized]
            private string ttype;
            [XmlAttribute(AttributeName = "ZoneType")]
            public string type
            {
                get { return this.ttype; }
                set { this.ttype = value; }
            }

            /// <summary>
            /// Each Parameter child element is read back as a Zone.Parameter; without XmlArrayItem
            /// the serializer would not know which type to create for items of the untyped
            /// ArrayList.
            /// </summary>
            [XmlArrayItem(typeof(Parameter))]
            public ArrayList Parameters=new ArrayList();

            /// <summary>
            /// Decart and Polar are both created up front, so a zone read from a file that lacks
            /// one of them still has empty point lists rather than null.
            /// </summary>
            public Decartc Decart = new Decartc();

            public Polarc Polar = new Polarc();
            
            

            /// <summary>
            /// The three Cartesian point lists of a zone, each written as its own element holding
            /// Point items.
            /// </summary>
            public class Decartc
            {
                /// <summary>
                /// Getter-only: XmlSerializer fills the existing ArrayList by adding items, so the
                /// field initializer must keep it non-null.
                /// </summary>
                [XmlArray]
                [XmlArrayItem(typeof(Point))]
                public System.Collections.IList ZonePoints
                {
                    get { return this._Content; }
                }

                [NonSerialized]
                private ArrayList _Content = new ArrayList();

                [XmlArray]
                [XmlArrayItem(typeof(Point))]
                public System.Collections.IList InSidePoints
                {
                    get { return this._Content1; }
                }
                [NonSerialized]
                private ArrayList _Content1 = new ArrayList();

                [XmlArray]
                [XmlArrayItem(typeof(Point))]
                public System.Collections.IList OffSidePoints
                {
                    get { return this._Content2; }
                }
                [NonSerialized]
                private ArrayList _Content2 = new ArrayList();

            }

            /// <summary>
            /// Polar counterpart of Decartc with the same three list names, holding PolarPoint
            /// items instead of Point.
            /// </summary>
            public class Polarc
            {
                [XmlArray]
                [XmlArrayItem(typeof(PolarPoint))]
                public System.Collections.IList ZonePoints
                {
                    get { return this._Content; }
                }
                [NonSerialized]
                private ArrayList _Content = new ArrayList();

                [XmlArray]
                [XmlArrayItem(typeof(PolarPoint))]
                public System.Collections.IList InSidePoints
                {
                    get { return this._Content1; }
                }
                [NonSerialized]
                private ArrayList _Content1 = new ArrayList();

                [XmlArray]
                [XmlArrayItem(typeof(PolarPoint))]
                public System.Collections.IList OffSidePoints
                {
                    get { return this._Content2; }
                }
                [NonSerialized]
                private ArrayList _Content2 = new ArrayList();
            }

            /// <summary>
            /// One Cartesian vertex written as a Point element with a Num attribute and X and Y
            /// child elements; Num is kept as a string and is not parsed here.
            /// </summary>
            public class Point
            {
                [NonSerialized]
                private string nname;
                
                [XmlAttribute(AttributeName = "Num")]
                public string name
                {
                    set { this.nname = value; }
                    get { return this.nname; }
                }

                [NonSerialized]
                private float xx;

                [XmlElement(ElementName = "X")]
                public float x
                {
                    get { return this.xx; }
                    set { this.xx = value; }

                }

                [NonSerialized]
                private float yy;
                
                [XmlElement(ElementName = "Y")]
                public float y
                {
                    get { return this.yy; }
                    set { this.yy = value; }
                }
            }

            /// <summary>
            /// Same layout as Point, except that the backing fields xx and yy hold the Z and Fi
            /// elements.
            /// </summary>
            public class PolarPoint
            {
                [NonSerialized]
                private string nname;

                [XmlAttribute(AttributeName = "Num")]
                public string name
                {
                    set { this.nname = value; }
                    get { return this.nname; }
                }

                [NonSerialized]
                private float xx;

                [XmlElement(ElementName = "Z")]
                public float Z
                {
                    get { return this.xx; }
                    set { this.xx = value; }

                }

                [NonSerialized]
                private float yy;

                [XmlElement(ElementName = "Fi")]
                public float Fi
                {
                    get { return this.yy; }
                    set { this.yy = value; }
                }
            }

            //Параметры зон
            public class Parameter
            {
                [NonSerialized]      //указывается, что значения этого поля  не будут сериализованы
                private string nname;
                /// <summary>
                /// FindParametr in the form matches on this name and takes the last match when a
                /// name repeats; an absent name yields the string "null", except for TRIPTIME,
                /// DELTA and DELTA_PERCENT, which yield null.
                /// </summary>
                [XmlAttribute(AttributeName = "Name")]
                public string name     //Свойство сериализуется как атрибут Name
                {
                    set { this.nname = value; }    //Указывается, что этот метод вызывается каждый раз, когда кому-либо требуется присвоить значение нашему полю
                    get { return this.nname; }     //Указывается, что этот метод вызывается каждый раз, когда кому-либо требуется получить значение нашего поля
                }


                [NonSerialized]
                private string vvalue;
                [XmlAttribute(AttributeName = "Value")]
                public string value
                {
                    set { this.vvalue = value; }
                    get { return this.vvalue; }
                }
            }
        }

        #region Специально массив для имен параметров в зонах
        /// <summary>
        /// Parameters of the protected object, written inside a PROTECTEDOBJECT element; each item
        /// reuses Zone.Parameter, so it has Name and Value attributes.
        /// </summary>
        [XmlArrayItem(typeof(Zone.Parameter))]
        [XmlArray]
        public System.Collections.IList PROTECTEDOBJECT
        {
            get { return this._Content0; }
        }
        [NonSerialized]
        private ArrayList _Content0 = new ArrayList();
        #endregion

        #region Специальный массив для списка зон
        //Массив зон
        [XmlArrayItem(typeof(Zone))]
        [XmlArray]
        public System.Collections.IList Zones
        {
            // Getter-only like the other lists; each Zone element in the file is added to this
            // ArrayList in document order.
            get { return this._Content; }
        }
        [NonSerialized]
        private ArrayList _Content = new ArrayList();
        #endregion
    }
}
