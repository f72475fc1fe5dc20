/*
 * Keeps one module instance per name in a shared static dictionary; Program.Uruchom fills it at
 * startup, and registering under an existing name replaces the earlier module.
 */
using System;
using System.Collections.Generic;
using SelroTro.ModulBazowy;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Moduły programu zarejestrowane przy starcie, według nazwy.
    /// </summary>
    public static class CLModuly
    {
        public static readonly Dictionary<String, FmModulBazowy> ListaModulow = new Dictionary<String, FmModulBazowy>();

        public static void Zarejestruj(FmModulBazowy modul)
        {
            ListaModulow[modul.Nazwa] = modul;
        }
    }
}
