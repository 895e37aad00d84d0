using System;
using System.IO;

namespace Common.SysConfig
{
    /// <summary>
    /// The program's settings (FunConfig) and the factory settings (FacConfig), each read once
    /// from its XML file beside the program. A missing or unreadable file gives the defaults, so
    /// neither is ever null.
    /// </summary>
    public static class ConfigMng
    {
        public static string FunConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemConfig.xml");
        public static string FacConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FactoryConfig.xml");

        private static FunConfig _funConfig;
        private static FacConfig _facConfig;

        public static FunConfig FunConfig
        {
            get { return _funConfig ?? (_funConfig = Load<FunConfig>(FunConfigFile)); }
        }

        public static FacConfig FacConfig
        {
            get { return _facConfig ?? (_facConfig = Load<FacConfig>(FacConfigFile)); }
        }

        /// <summary>
        /// Drops the settings read so far; the next access reads the files again.
        /// </summary>
        public static void Reload()
        {
            _funConfig = null;
            _facConfig = null;
        }

        public static void SaveFunConfig()
        {
            ObjectXMLSerializer<FunConfig>.Save(FunConfig, FunConfigFile);
        }

        public static void SaveFacConfig()
        {
            ObjectXMLSerializer<FacConfig>.Save(FacConfig, FacConfigFile);
        }

        public static void SaveAll()
        {
            SaveFunConfig();
            SaveFacConfig();
        }

        private static T Load<T>(string file) where T : class, IConfig, new()
        {
            try
            {
                if (File.Exists(file))
                {
                    return ObjectXMLSerializer<T>.Load(file);
                }
            }
            catch (Exception ex)
            {
                Core.LoggingService.Error(file + ": " + ex.Message);
            }
            T config = new T();
            config.SetDefault();
            return config;
        }
    }
}
