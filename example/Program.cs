using System;
using Zensaro.WorkflowFramework;

namespace Example
{
   public interface IGreeter
   {
      string Greet();
   }

   public class Hello : IGreeter
   {
      public string Greet() => "Hello";
   }

   public class Bonjour : IGreeter
   {
      public string Greet() => "Bonjour";
   }

   public static class Program
   {
      // With no argument the default registration greets, else the one under the name given.
      public static void Main(string[] args)
      {
         var greeter = args.Length == 0 ? DIContainer.Resolve<IGreeter>() : DIContainer.Resolve<IGreeter>(args[0]);
         Console.WriteLine(greeter.Greet());
      }
   }
}
