/*
 * Console entry point that loads two named sections from the application config file, casts each
 * to its handler type, then reads a database connection, two queue locations and an event server
 * URL.
 */
using System;
using Application.Configuration;

namespace TestConsole {
	class Test {
		[STAThread]
		static void Main(string[] args) {
			//reading values from component app config

			AppConfigurationManager AppConfigManager = (AppConfigurationManager)System.Configuration.ConfigurationManager.GetSection("MyApplication");

			// GetSection returns null when the "MyApplication" section is missing, so this
			// dereference would be the first to fail.
			string    strConnection  = AppConfigManager.DatabaseConfig.GetDatabaseConnection();
			String    strQueueData   = AppConfigManager.MessageQueueConfig.GetCustomerQueueLocation();
			string    queueAccount1  = AppConfigManager.MessageQueueConfig.GetAccountQueueLocation();   

			//reading values from framework config

			MyAF.Configuration.ConfigurationManager frameworkConfigManager = (MyAF.Configuration.ConfigurationManager)System.Configuration.ConfigurationManager.GetSection("Framework");

			string url  = frameworkConfigManager.EventNotificationConfig.GetEventServerUrl();		
		}
	}
}
