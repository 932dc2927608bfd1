using System;
using IXVEVO.Manageability.Data.Interfaces;

namespace IXVEVO.Manageability.Data.Example
{
    /// <summary>
    /// Prints the Id and Name of each product model that a catalog file lists for an OS id.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: Example <catalog.xml> <OS id>");
                return 1;
            }
            IModelCatalog localModelCatalog = new XmlModelCatalog(args[0]);
            ModelCatalog modelCatalog = new ModelCatalog(localModelCatalog);
            var productModels = modelCatalog.GetProductModels(args[1]);
            if (productModels == null)
            {
                Console.WriteLine($"No product models match OS id {args[1]}.");
                return 0;
            }
            foreach (var productModel in productModels)
            {
                Console.WriteLine($"{productModel.Id}\t{productModel.Name}");
            }
            return 0;
        }
    }
}
