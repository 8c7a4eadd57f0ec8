/*
 * log4net reads its settings (the log4net section of the site's Web.config) the first time this
 * assembly asks for a logger, so the log that PageBase.OnError and WapPageBase.OnError write under
 * "Record" lands in the file that section names.
 */
[assembly: log4net.Config.XmlConfigurator]
