/*
 * Lazily builds one process-wide Unity container from the "unity" configuration section and
 * resolves services from it. Container and both Resolve overloads call BuildContainer when no
 * container is stored yet, so callers need no separate setup step. The static field m_container is
 * the shared state; Instance holds nothing else.
 */
using System;
using System.Configuration;
using System.Threading;
using Unity;
using Microsoft.Practices.Unity.Configuration;


namespace Zensaro.WorkflowFramework
{
   public sealed class DIContainer
   {
      private static readonly DIContainer instance = new DIContainer();
      private static IUnityContainer m_container = null;

      private DIContainer()
      {
      }

      public static DIContainer Instance
      {
         get
         {
            return instance;
         }
      }

      ~DIContainer()
      {
         if (m_container != null)
         {
            m_container = null;
         }
      }

      public static IUnityContainer Container
      {
         get
         {
            try
            {
               BuildContainer();
            }
            catch (Exception e)
            {
               throw new Exception(e.Message);
            }
            return m_container;
         }
      }

      public static bool BuildContainer()
      {
         if (m_container != null)
         {
            return true;
         }

         try
         {
            //get unity section from the configuration file
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var section = (UnityConfigurationSection)ConfigurationManager.GetSection("unity");

            //create the container
            var container = new UnityContainer();

            //configure container, then keep it unless another thread has kept one first
            section.Configure(container);
            // Threads racing here may each build a container; CompareExchange stores only the
            // first one, and every caller then resolves from that stored container.
            Interlocked.CompareExchange(ref m_container, container, null);

            return true;
         }
         catch (Exception e)
         {
            // Any configuration or registration failure reaches the caller as a plain Exception
            // carrying only the original message.
            throw new Exception(e.Message);
         }
      }

      public static T Resolve<T>()
      {
         if (m_container == null)
         {
            BuildContainer();
         }
         return m_container.Resolve<T>();
      }

      public static T Resolve<T>(string name)
      {
         if (m_container == null)
         {
            BuildContainer();
         }
         // The name selects a named registration in the container rather than the default one.
         return m_container.Resolve<T>(name);
      }

   }
}
