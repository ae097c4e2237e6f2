using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
public delegate void GetLinkToUpdateCompletedEventHandler(object sender, GetLinkToUpdateCompletedEventArgs e);
