namespace Agilent.Analytical.JaldeZa.STEP
{
   /// <summary>
   /// Root of a STEP product information export: the classification tree and the products.
   /// </summary>
   [System.SerializableAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
   [System.Xml.Serialization.XmlRootAttribute("STEP-ProductInformation", Namespace = "", IsNullable = false)]
   public class STEPProductInformation
   {
      /// <remarks/>
      [System.Xml.Serialization.XmlArrayItemAttribute("Classification", IsNullable = false)]
      public Classification[] Classifications;

      /// <remarks/>
      [System.Xml.Serialization.XmlArrayItemAttribute("Product", IsNullable = false)]
      public STEPProductInformationProductsProduct[] Products;
   }

   /// <summary>A product's reference to a classification node.</summary>
   [System.SerializableAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class ClassificationReference
   {
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string ClassificationID;
   }

   /// <summary>A group of attribute values.</summary>
   [System.SerializableAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class Values
   {
      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("Value")]
      public Value[] Value;
   }

   /// <summary>One attribute value: the attribute's ID and its text.</summary>
   [System.SerializableAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class Value
   {
      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string AttributeID;

      /// <remarks/>
      [System.Xml.Serialization.XmlTextAttribute()]
      public string Value1;
   }

   /// <summary>Link from a classification or product to an attribute (not read).</summary>
   [System.SerializableAttribute()]
   public class AttributeLink
   {
   }

   /// <summary>Classification meta data (not read).</summary>
   [System.SerializableAttribute()]
   public class MetaData
   {
   }

   /// <summary>Product asset cross reference (not read).</summary>
   [System.SerializableAttribute()]
   public class STEPProductInformationProductsProductAssetCrossReference
   {
   }

   /// <summary>Product cross reference (not read).</summary>
   [System.SerializableAttribute()]
   public class STEPProductInformationProductsProductProductCrossReference
   {
   }

   /// <summary>
   /// A node of the classification tree with its path of names from the top ("A=>B=>C").
   /// </summary>
   public class ClassNode
   {
      public string Name { get; set; }
      public string ID { get; set; }
      public string Path { get; set; }
      public ClassNode Parent { get; set; }
      public ClassNode Sib { get; set; }
      public ClassNode Leaf { get; set; }

      public override string ToString()
      {
         return Path;
      }
   }
}
