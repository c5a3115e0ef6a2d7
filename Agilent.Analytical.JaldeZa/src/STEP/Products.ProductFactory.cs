using System.Collections.Generic;

namespace Agilent.Analytical.JaldeZa.STEP
{
   public partial class Products
   {
      /// <summary>
      /// Make a product definition of type T from a STEP product: its ID is the part number, its
      /// values become Attribs, and the classes it references become its categories and keywords.
      /// </summary>
      private static T ProductFactory<T>(STEPProductInformationProductsProduct product, Dictionary<string, ClassNode> classes) where T : ProductDef, new()
      {
         // A null product yields null, not an empty definition.
         if (product == null)
         {
            return null;
         }

         // Description is never null: a missing Name becomes an empty string. Manufacturer is the
         // same literal for every product.
         var def = new T { PartNumber = product.ID, Manufacturer = "Agilent", Description = product.Name ?? string.Empty };
         def.Attribs = new Dictionary<string, string>();
         def.Attributes = new List<KeyValuePair<string, string>>();
         if (product.Values != null)
         {
            foreach (Values values in product.Values)
            {
               if (values.Value == null)
               {
                  continue;
               }

               foreach (Value value in values.Value)
               {
                  // A repeated AttributeID keeps only its last value in Attribs, while Attributes
                  // keeps every pair in order. For example, A=1 then A=2 gives Attribs["A"]="2"
                  // and two Attributes entries.
                  def.Attribs[value.AttributeID] = value.Value1;
                  def.Attributes.Add(new KeyValuePair<string, string>(value.AttributeID, value.Value1));
               }
            }
         }

         def.Categories = new List<string>();
         def.Classifications = new List<KeyValuePair<string, string>>();
         if (product.ClassificationReference != null)
         {
            foreach (ClassificationReference cref in product.ClassificationReference)
            {
               // Set even when the obsolete class is missing from the classes map.
               if (cref.ClassificationID == obsoleteClassID)
               {
                  def.IsObsolete = true;
               }

               ClassNode node;
               // Unknown class IDs, or a null map, are skipped without error.
               if (classes != null && classes.TryGetValue(cref.ClassificationID, out node))
               {
                  def.Categories.Add(node.Path);
                  def.Classifications.Add(new KeyValuePair<string, string>(node.ID, node.Path));
               }
            }
         }

         // Runs last, after every field above has been set.
         def.Keywords = def.GetKeyWords();
         return def;
      }
   }
}
