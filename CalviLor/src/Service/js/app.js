// Web client start-up: settings from Configuration.axd, texts from I18n.axd.
var MyOrder = { configuration: window.MyOrderConfiguration, themeConfiguration: window.MyOrderThemeConfiguration };
