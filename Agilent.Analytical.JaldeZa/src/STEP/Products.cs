using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Agilent.Analytical.UIShared;
using System.Windows.Forms;
using System.Diagnostics;

namespace Agilent.Analytical.JaldeZa.STEP
{
   public partial class Products
   {
      private Classification[] m_columnClassifications;

      public static readonly string EmptyNodeId = "NONE!!";
      public static readonly string obsoleteClassID = "ClassECS_20212";

      // all attributes gathered from all categories relevant to Column classes
      public Dictionary<string, List<string>> ColumnAttributes;
      // all attributes gathered from all categories relevent to Liner classes
      public Dictionary<string, List<string>> LinerAttributes;
      // all attributes gathered from all categories relevent to Syringe classes
      public Dictionary<string, List<string>> SyringeAttributes;

      public static Products LoadProducts(string xmlFileName)
      {
         STEPProductInformation info = null;
         FileStream dataFile = null;
         try
         {
            dataFile = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read);
            XmlReader tr = XmlReader.Create(dataFile);

            XmlSerializer ser = new XmlSerializer(typeof(STEPProductInformation));
            info = ser.Deserialize(tr) as STEPProductInformation;
         }
         catch (Exception e)
         {
            MessageBox.Show(e.ToString(), "ERROR!");
            throw;
         }
         finally
         {
            if (dataFile != null)
            {
               dataFile.Close();
            }
         }

         return new Products(info) { DataFile = xmlFileName };
      }

      /// <summary>
      /// default products constructor
      /// </summary>
      public Products()
      {
      }

      public Products(STEPProductInformation spi)
      {
         if (spi == null)
         {
            return;
         }

         Info = spi;

         InterpretProductClasses();

      }

      /// <summary>
      /// just the xml file the products were read from
      /// </summary>
      public string DataFile { get; private set; }

      // the whole parsed thing
      public STEPProductInformation Info { get; set; }

      /// <summary>
      /// the collection of product information
      /// </summary>
      public Classification[] AllClassifications { get; set; }

      /// <summary>
      /// the collection of Column classifications
      /// </summary>
      public Classification[] ColumnClassifications
      {
         get { return m_columnClassifications; }
         private set { m_columnClassifications = value; }
      }

      public Dictionary<string, ClassNode> ColumnClasses { get; set; }

      public Classification LinerClassification { get; private set; }

      /// <summary>
      /// the collection of Liner classifications
      /// </summary>
      public Dictionary<string, ClassNode> LinerClasses { get; private set; }

      /// <summary>
      /// Map of maps of Liner classes that has Categories and then Liner category as the value
      /// </summary>
      public Dictionary<string, List<ClassNode>> AllLiners { get; private set; }

      public Classification SyringeClassification { get; private set; }

      /// <summary>
      /// the collection of Syringe classifications
      /// </summary>
      public Dictionary<string, ClassNode> SyringeClasses { get; private set; }

      /// <summary>
      /// Map of maps of Syringe classes that has Categories and then Syringe category as the value
      /// </summary>
      public Dictionary<string, List<ClassNode>> AllSyringes { get; private set; }

      #region classification maneuvering
      /// <summary>
      /// Query the products document for nodes.  Obsolete...should use the ClassNode collection stuff instead.
      /// </summary>
      /// <param name="parentId"></param>
      /// <param name="classId"></param>
      /// <param name="subclassId"></param>
      /// <param name="excludes"></param>
      /// <returns></returns>
      private Classification STEPQuery(string parentId, string classId, string subclassId, string excludes)
      {
         var classification = AllClassifications.FirstOrDefault(c => c.ID == parentId).Classification1.FirstOrDefault(c => c.ID == classId);

         if (!string.IsNullOrEmpty(subclassId))
         {
            classification = classification.Classification1.FirstOrDefault(c => c.ID == subclassId);
         }

         if (!string.IsNullOrEmpty(excludes))
         {
            classification.Classification1 = classification.Classification1.Where(c => !excludes.Contains(c.ID)).ToArray();
         }

         return classification;
      }

      public void InterpretProductClasses()
      {
         // it can have a "Staging Area" area that means "new and not for sale yet"
         bool newProducts = false;
         string className = newProducts ? "Products Staging" : "Products";

         AllClassifications = Info.Classifications[0].Classification1.First(c => c.ID == className).Classification1;
         // and then we have to xtract the respective sub-trees from that...the Columns/Liners/Syringes "classification"
         // although these branches (which are maps, sort of) are only temporary, because we want to match up attributes under
         // each category, and some of those attributes may not be defined right at the top.
         Classification catClass;
         if (newProducts)
         {
            catClass = AllClassifications.FirstOrDefault(c => c.ID == "ClassECS_18450");
            LinerClassification = STEPQuery("ClassECS_19316", "CatECS_19323", string.Empty, "SubCat1ECS_19329|SubCat1ECS_19330");
            SyringeClassification = STEPQuery("ClassECS_18433", "CatECS_19161", "SubCat1ECS_19162", string.Empty);
         }
         else
         {
            catClass = STEPQuery("ClassECS_29491", "CatECS_29544", string.Empty, "SubCat1ECS_30984");
            LinerClassification = STEPQuery("ClassECS_29495", "CatECS_31037", "SubCat1ECS_31043", "SubCat2ECS_31063|SubCat2ECS_31065|SubCat2ECS_31608|SubCat2ECS_31609|SubCat2ECS_31610");
            SyringeClassification = STEPQuery("ClassECS_29495", "CatECS_30477", "SubCat1ECS_30479", "SubCat2ECS_31997|SubCat2ECS_31998|SubCat2ECS_32384");
         }

         if (catClass == null || LinerClassification == null || SyringeClassification == null)
         {
            throw new ArgumentException("Can't handle this file!");
         }

         // so now column classes are detected by this tree...we don't really need anything else than classes in this case...but maybe columns actually has some attributes eh?
         m_columnClassifications = catClass.Classification1;

         // since we need to span the attributes under one "class node" specified in the JaldeZa, we will make up a dictionary of
         // the classes to their appropriate notes and so on
         ColumnAttributes = new Dictionary<string, List<string>>();
         ColumnClasses = GetClasses(ColumnClassifications, ColumnAttributes);

         LinerAttributes = new Dictionary<string, List<string>>();
         LinerClasses = GetClasses(LinerClassification.Classification1, LinerAttributes);

         // go gather the liners based on the attributes and the Classification nodes
         AllLiners = GatherLiners();

         SyringeAttributes = new Dictionary<string, List<string>>();
         SyringeClasses = GetClasses(SyringeClassification.Classification1, SyringeAttributes);
         AllSyringes = GatherSyringes();
      }

      /// <summary>
      /// Find product attributes by ID.
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
      public STEPProductInformationProductsProduct FindProduct(string id)
      {
         return Info.Products.FirstOrDefault(p => p.ID == id);
      }

      /// <summary>
      /// Find classification references to a category from the products.
      /// </summary>
      /// <param name="cat"></param>
      /// <returns></returns>
      public IEnumerable<STEPProductInformationProductsProduct> FindCategoryInProducts(string cat)
      {
         var q = Info.Products.Where(p => p.ClassificationReference != null && p.ClassificationReference.Any(c => c.ClassificationID == cat));

         return q;
      }

      /// <summary>
      /// Go through the hierarchy of categories in the GCDatabase Staging xml file and turn that stuff into an easily searched dictionary
      /// </summary>
      /// <param name="classes"></param>
      /// <param name="catAttributes"></param>
      /// <returns></returns>
      private Dictionary<string, ClassNode> GetClasses(Classification[] classes, Dictionary<string, List<string>> catAttributes)
      {
         var nodes = new Dictionary<string, ClassNode>();
         GetClasses(classes, catAttributes, nodes, null, string.Empty, null);
         return nodes;
      }

      private void GetClasses(Classification[] classes, Dictionary<string, List<string>> catAttributes, Dictionary<string, ClassNode> nodes, ClassNode parent, string path, string topLevelId)
      {
         ClassNode last = null;

         // here we walk the hierarchical tree of the classifications, creating a list of ClassNodes for each branch
         // and also each leaf so we know what attributes to look for in specific categories
         foreach (Classification clss in classes)
         {
            string myPath = path;
            if (parent == null)
            {
               topLevelId = clss.ID;
               // note I save the attributes of the LinerClassification tree in the idiosyncratic GCDatabase in this category attributes thing

               if (catAttributes != null)
               {
                  catAttributes.Add(clss.ID, new List<string>());
               }
            }

            myPath = string.IsNullOrEmpty(myPath) ? clss.Name : myPath + "=>" + clss.Name;

            var cn = new ClassNode { Name = clss.Name, ID = clss.ID, Parent = parent, Sib = last, Path = myPath };
            if (parent != null)
            {
               parent.Leaf = cn;
            }

            nodes.Add(cn.ID, cn);

            if (clss.Classification1 == null)
            {
               // so it's at the end, remember the category node and the accompanying, well, attributes I guess!
               if (catAttributes != null)
               {
                  catAttributes[topLevelId].Add(cn.ID);
               }
            }
            else
            {
               cn.Leaf = cn;
               GetClasses(clss.Classification1, catAttributes, nodes, cn, cn.Path, topLevelId ?? cn.ID);
            }

            last = cn;
         }
      }

      public void SetColumnCategories(string catId, List<ColumnDef> gcColumns)
      {
         SetCategories(catId, gcColumns, ColumnAttributes, ColumnClasses);
      }

      public void SetLinerCategories(string catId, List<LinerDef> gcLiners)
      {
         SetCategories(catId, gcLiners, LinerAttributes, LinerClasses);
      }

      public void SetSyringeCategories(string catId, List<SyringeDef> gcSyringes)
      {
         SetCategories(catId, gcSyringes, SyringeAttributes, SyringeClasses);
      }

      /// <summary>
      /// Given an attributestructure that tells which product references which category and then which category Leaf ID attributes are in, set the
      /// name of that category for each GC product selected by the filters
      /// </summary>
      private void SetCategories<T>(string catId, List<T> items, Dictionary<string, List<string>> attributes, Dictionary<string, ClassNode> nodes) where T : ProductDef
      {
         items.ForEach(c => c.SelectedCategory = string.Empty);

         foreach (string attrid in attributes[catId])
         {
            var node = nodes[attrid];
            string fullName = node.Path;
            var qrefs = FindCategoryInProducts(node.ID).Select(c => c.ID);
            foreach (string id in qrefs)
            {
               var it = items.FirstOrDefault(c => c.PartNumber == id);
               if (it != null)
               {
                  it.SelectedCategory = fullName;
               }
            }
         }
      }

      #region Liners
      /// <summary>
      /// Go through the list of "Liner categories" (the leaves of the GC database definition for this) and also see if any member of that category is actually available
      /// and put that data into a map whose key is under the "Liners" node
      /// </summary>
      /// <returns>
      /// Map of maps of liner classes made up of Categories and the list of liners that it applies to.
      /// </returns>
      public Dictionary<string, List<ClassNode>> GatherLiners()
      {
         return GatherProducts(LinerClasses);
      }
      #endregion

      #region Syringes
      /// <summary>
      /// Go through the list of "Syringe categories" (the leaves of the GC database definition for this) and also see if any member of that category is actually available
      /// and put that data into a map whose key is under the "Syringes" node
      /// </summary>
      /// <returns>
      /// Map of maps of syringe classes made up of Categories and the list of syringes that it applies to.
      /// </returns>
      public Dictionary<string, List<ClassNode>> GatherSyringes()
      {
         return GatherProducts(SyringeClasses);
      }
      #endregion

      private Dictionary<string, List<ClassNode>> GatherProducts(Dictionary<string, ClassNode> nodes)
      {
         var items = new Dictionary<string, List<ClassNode>>();

         // handle the => no product reference! classes separately (if any exist)
         List<ClassNode> noProducts = new List<ClassNode>();
         foreach (string catId in nodes.Keys)
         {
            var node = nodes[catId];

            // are there product references?
            var prodRefs = FindCategoryInProducts(catId);

            if (prodRefs.Count() <= 0)
            {
               // there aren't any products in this category
               noProducts.Add(node);
               continue;
            }

            foreach (var p in prodRefs)
            {
               List<ClassNode> l;
               string productId = p.ID;
               if (!items.TryGetValue(productId, out l))
               {
                  l = new List<ClassNode>();
                  items.Add(productId, l);
               }

               l.Add(node);
            }
         }

         // this bucket will become the ==NONE!! I think!
         if (noProducts.Count > 0)
         {
            items.Add(EmptyNodeId, noProducts);
         }

         return items;
      }

      #region Columns
      /// <summary>
      /// The product may be thought of as a column.  Just enumerate all the GC columns that have an "OrderableID" as the product attribute
      /// </summary>
      /// <returns></returns>
      public List<ColumnDef> GetJWProducts()
      {
         IEnumerable<ColumnDef> c = Info.Products.Where(p => p.Values != null && p.Values.Any(v => v.Value.Any(va => va.AttributeID == "Product Line" && "JW|AC".Contains(va.Value1)) &&
              v.Value.Any(va => "TempRange|Lengthm|GC-ID(mm)".Contains(va.AttributeID) && !string.IsNullOrEmpty(va.Value1)))).
                  Select(p => MakeColumn(p, ColumnClasses));

         return c.ToList();
      }
      #endregion

      /// <summary>
      /// The GCDatabase product list that they sent us is almost completely inconsistent in any known industrial format, so we have
      /// to do, I guess, "heuristics"
      /// </summary>
      public List<LinerDef> GetLiners()
      {
         var liners = new List<LinerDef>();

         foreach (string lineId in AllLiners.Keys)
         {
            var attrs = FindProduct(lineId);

            LinerDef liner = MakeLiner(attrs, LinerClasses);
            if (liner != null)
            {
               liners.Add(liner);
            }
         }

         return liners;
      }

      public List<SyringeDef> GetSyringes()
      {
         var syringes = new List<SyringeDef>();
         foreach (string id in AllSyringes.Keys)
         {
            var attrs = FindProduct(id);
            var syringe = MakeSyringe(attrs, SyringeClasses);
            if (syringe != null)
            {
               syringes.Add(syringe);
            }
         }

         return syringes;
      }

      public static LinerDef MakeLiner(STEPProductInformationProductsProduct product, Dictionary<string, ClassNode> classes)
      {
         LinerDef ld = ProductFactory<LinerDef>(product, classes);
         if (ld == null)
         {
            return null;
         }

         string value;
         if (ld.Attribs.TryGetValue("Liner Description", out value))
         {
            ld.Description = value;
         }

         if (ld.Attribs.TryGetValue("Liner ID", out value))
         {
            ld.IDiam = value;
         }

         if (ld.Attribs.TryGetValue("Liner Volume", out value))
         {
            ld.Volume = value;
         }

         if (ld.Attribs.TryGetValue("Unit Quantity", out value))
         {
            ld.Unit_Quantity = value;
         }

         return ld;
      }

      public static SyringeDef MakeSyringe(STEPProductInformationProductsProduct product, Dictionary<string, ClassNode> classes)
      {
         SyringeDef def = ProductFactory<SyringeDef>(product, classes);
         if (def == null)
         {
            return null;
         }

         string value;
         if (def.Attribs.TryGetValue("Syringe Desc", out value))
         {
            def.SyringeDescription = value;
         }

         if (def.Attribs.TryGetValue("Syringe Volume", out value))
         {
            def.Volume = value;
         }

         if (def.Attribs.TryGetValue("Type", out value))
         {
            def.Type = value;
         }

         if (def.Attribs.TryGetValue("Needle", out value))
         {
            def.Needle = value;
         }

         if (def.Attribs.TryGetValue("Gauge", out value))
         {
            def.Gauge = value;
         }

         return def;
      }

      public static ColumnDef MakeColumn(STEPProductInformationProductsProduct product, Dictionary<string, ClassNode> classes)
      {
         ColumnDef cd = ProductFactory<ColumnDef>(product, classes);
         if (cd == null)
         {
            return null;
         }

         try
         {
            string val;

            if (cd.Attribs.TryGetValue("Cage Size", out val))
            {
               cd.CageSize = val;
            }

            double myDouble;

            if (cd.Attribs.TryGetValue("Lengthm", out val))
            {
               cd.Dims = "L:" + val;
               if (double.TryParse(val, out myDouble))
               {
                  cd.Length = myDouble;
               }
            }

            if (cd.Attribs.TryGetValue("GC-ID(mm)", out val))
            {
               cd.Dims += " x D:" + val;
               if (double.TryParse(val, out myDouble))
               {
                  cd.Diameter = .001 * myDouble;
               }
            }

            if (cd.Attribs.TryGetValue("Filmm", out val))
            {
               cd.Dims += " x t:" + val;
               if (double.TryParse(val, out myDouble))
               {
                  cd.Film = 1.0E-06 * myDouble;
               }
            }

            if (cd.Attribs.TryGetValue("Guard Length (m)", out val))
            {
               cd.Dims += "(" + val + ")";
               if (double.TryParse(val, out myDouble))
               {
                  cd.Guard = myDouble;
               }
            }

            cd.PhaseRatio = FlowEngine.ApproximatePhase_Ratio(cd.Diameter, cd.Film);

            if (cd.Attribs.TryGetValue("Phase", out val))
            {
               cd.Phase = val;
            }

            cd.Attribs.TryGetValue("TempRange", out val);
            cd.TempRange = val;

            ParseTempRange(val, cd);
         }
         catch (Exception e)
         {
            MessageBox.Show(e.ToString());
         }

         return cd;
      }

      public static void ParseTempRange(string value, ColumnDef def)
      {
         if (value == null)
         {
            value = string.Empty;
         }

         double t;
         double[] temps = new double[3];
         bool inExpression = false;

         StringBuilder sb = new StringBuilder();

         // add a white-space to cue the parser to consider the final number
         value += " ";

         int index = 0;
         for (int i = 0; i < value.Length; i++)
         {
            char c = value[i];

            if (inExpression)
            {
               if (c == ';')
               {
                  inExpression = false;
               }
            }
            else
            {
               if ((sb.Length > 0) && (!char.IsDigit(c)))
               {
                  // all those other garbage expressions merely contain numbers.
                  inExpression = c == '&';

                  if (double.TryParse(sb.ToString(), out t))
                  {
                     temps[index++] = t;
                     if (index > 2)
                     {
                        break;
                     }
                  }

                  // go onto the next one eh
                  sb.Length = 0;
               }
               else if (char.IsDigit(c) || ((sb.Length == 0) && ((c == '-') || (c == '+'))))
               {
                  sb.Append(c);
               }
               else
               {
                  // it's non-numeric...just turn on the "expression" thing
                  inExpression = c == '&';
               }
            }
         }

         do
         {
            // so now there should be some numbers in here shouldn't there?
            switch (index)
            {
               case 0:
                  def.MinTemp = -59;
                  def.MaxTemp = def.ProgTemp = 449;
                  break;

               case 1:
                  def.MaxTemp = def.ProgTemp = temps[0];
                  def.MinTemp = -59;
                  index = 0;
                  break;

               case 2:
                  index = 0;
                  if (temps[0] > temps[1])
                  {
                     index = 1;
                  }
                  else
                  {
                     if (temps[0] <= 60)
                     {
                        def.MinTemp = temps[0];
                        def.ProgTemp = def.MaxTemp = temps[1];
                     }
                     else
                     {
                        def.MinTemp = -59;
                        def.MaxTemp = temps[0];
                        def.ProgTemp = temps[1];
                     }
                  }
                  break;

               case 3:
                  if (temps[1] > temps[2])
                  {
                     index = 2;
                  }
                  else
                  {
                     index = 0;
                     def.MinTemp = temps[0];
                     def.MaxTemp = temps[1];
                     def.ProgTemp = temps[2];
                  }
                  break;
            }
         } while (index > 0);
      }
      #endregion
   }

   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
   public class STEPProductInformationProductsProduct
   {
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string Name;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("AttributeLink")]
      public AttributeLink[] AttributeLink;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("ClassificationReference")]
      public ClassificationReference[] ClassificationReference;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("AssetCrossReference", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public STEPProductInformationProductsProductAssetCrossReference[] AssetCrossReference;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("ProductCrossReference", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public STEPProductInformationProductsProductProductCrossReference[] ProductCrossReference;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("Values")]
      public Values[] Values;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string ID;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string UserTypeID;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string ParentID;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string AnalyzerResult;

      private Dictionary<string, string> m_attributes;

      private bool AreAttributes()
      {
         if ((m_attributes == null) && (Values != null) && (Values.Length > 0))
         {
            m_attributes = Values[0].Value.ToDictionary(v => v.AttributeID, v => v.Value1);
         }

         return (m_attributes != null);
      }

      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();

         sb.AppendFormat("{0}: {1}", ID, FindAttrib("SAP Description"));
         return sb.ToString();
      }

      public string FindAttrib(string attrName)
      {
         string val = string.Empty;
         if (AreAttributes())
         {
            m_attributes.TryGetValue(attrName, out val);
         }

         return val;
      }
   }

   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public class Classification
   {
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string Name;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("MetaData")]
      public MetaData[] MetaData;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("Classification")]
      public Classification[] Classification1;

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("AttributeLink")]
      public AttributeLink[] AttributeLink;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string ID;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string UserTypeID;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string ParentID;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string AnalyzerResult;

      public override string ToString()
      {
         return Name;
      }
   }
}
