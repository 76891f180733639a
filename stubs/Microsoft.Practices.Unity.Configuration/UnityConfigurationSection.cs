// Stand-in for Unity's configuration package, which no registry here serves.
// It reads only the section's <register type="..." mapTo="..." name="..."/> elements.
using System;
using System.Configuration;
using System.Xml;
using System.Xml.Linq;
using Unity;

namespace Microsoft.Practices.Unity.Configuration
{
   public class UnityConfigurationSection : ConfigurationSection
   {
      private XElement m_xml;

      protected override void DeserializeSection(XmlReader reader)
      {
         m_xml = XElement.Load(reader);
      }

      /// <summary>
      /// Registers each register element of the section into the container given.
      /// </summary>
      public void Configure(IUnityContainer container)
      {
         foreach (var register in m_xml.Descendants("register"))
         {
            var from = Type.GetType((string)register.Attribute("type"), true);
            var to = Type.GetType((string)register.Attribute("mapTo"), true);
            container.RegisterType(from, to, (string)register.Attribute("name"));
         }
      }
   }
}
