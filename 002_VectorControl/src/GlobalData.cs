namespace VectorControl
{
    class GlobalData
    {
        /// <summary>
        /// These are static fields shared by all users, so changing them affects every caller.
        /// </summary>
        public static int CountPhases = 3; //Кол-во фаз в устройстве (ток и напряжение=2 х 3 =6)                                                                     
        public static int CountPotoks = 0;
        /// <summary>
        /// By the original note, eight channels per stream: three current, three voltage and two
        /// converted.
        /// </summary>
        public static int CountSignalsInPotok = 8;                                  //Кол-во каналов в 1 потоке (3 токовых + 3 напряжениыхЩ +2 преобразуемых)
    }
}
