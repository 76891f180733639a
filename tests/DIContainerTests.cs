/*
 * Checks DIContainer against the shared configuration: unnamed and named IGreeter lookups map to
 * their classes, Container stays one instance, and an unknown name fails.
 */
using Example;
using Unity;
using Xunit;

namespace Zensaro.WorkflowFramework.Tests
{
   // All tests share example/App.config, copied beside the test host.
   public class DIContainerTests
   {
      [Fact]
      public void ResolvesRegistrationsFromConfiguration()
      {
         Assert.IsType<Hello>(DIContainer.Resolve<IGreeter>());
         Assert.IsType<Bonjour>(DIContainer.Resolve<IGreeter>("fr"));
         Assert.Same(DIContainer.Container, DIContainer.Container);
      }

      [Fact]
      public void UnregisteredNameThrows()
      {
         // The name de has no registration, so resolving throws instead of falling back to the
         // default.
         Assert.Throws<ResolutionFailedException>(() => DIContainer.Resolve<IGreeter>("de"));
      }
   }
}
