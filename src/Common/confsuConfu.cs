namespace Common {
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class confsuConfu {
    
    private string scSelect1stPicField;

    private string scSelect2ndPicField;

    private string scSelect3rdPicField;

    private string scStSessionField;

    private string scConfirmPrintField;

    private string scRefusePrintField;

    private string scPrintField;

    private string scShareField;

    private string scMinimizeField;

    private string scExitField;

    private string scQtyPicsLessField;

    private string scQtyPicsMoreField;

    private string scReprintField;

    private string scShareWhatsappField;

    private string scShareEmailField;

    private string scShareQRField;

    private string scShareExitField;

    private string scMinimizeActiveField;

    private string minimizePwdField;

    private string scGalleryActiveField;

    private string scGalleryShortcutField;

    private string scGalleryNextPhotoField;

    private string scGalleryPreviousPhotoField;

    private string scGalleryNext10Field;

    private string scGalleryPrevious10Field;

    private string scGallerySelectPhotoField;

    private string sharingEndOptionField;

    private string afterPrintingField;

    private string afterSharingField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scSelect1stPic {
        get {
            return this.scSelect1stPicField;
        }
        set {
            this.scSelect1stPicField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scSelect2ndPic {
        get {
            return this.scSelect2ndPicField;
        }
        set {
            this.scSelect2ndPicField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scSelect3rdPic {
        get {
            return this.scSelect3rdPicField;
        }
        set {
            this.scSelect3rdPicField = value;
        }
    }
     
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scStSession {
        get {
            return this.scStSessionField;
        }
        set {
            this.scStSessionField = value;
        }
    }
     
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scPrint {
        get {
            return this.scPrintField;
        }
        set {
            this.scPrintField = value;
        }
    }
     
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scShare {
        get {
            return this.scShareField;
        }
        set {
            this.scShareField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scConfirmPrint {
        get {
            return this.scConfirmPrintField;
        }
        set {
            this.scConfirmPrintField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scRefusePrint {
        get {
            return this.scRefusePrintField;
        }
        set {
            this.scRefusePrintField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scMinimize {
        get {
            return this.scMinimizeField;
        }
        set {
            this.scMinimizeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scExit {
        get {
            return this.scExitField;
        }
        set {
            this.scExitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scQtyPicsLess {
        get {
            return this.scQtyPicsLessField;
        }
        set {
            this.scQtyPicsLessField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scQtyPicsMore {
        get {
            return this.scQtyPicsMoreField;
        }
        set {
            this.scQtyPicsMoreField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scReprint {
        get {
            return this.scReprintField;
        }
        set {
            this.scReprintField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scShareWhatsapp {
        get {
            return this.scShareWhatsappField;
        }
        set {
            this.scShareWhatsappField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scShareEmail {
        get {
            return this.scShareEmailField;
        }
        set {
            this.scShareEmailField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scShareQR {
        get {
            return this.scShareQRField;
        }
        set {
            this.scShareQRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scShareExit {
        get {
            return this.scShareExitField;
        }
        set {
            this.scShareExitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scMinimizeActive {
        get {
            return this.scMinimizeActiveField;
        }
        set {
            this.scMinimizeActiveField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string minimizePwd {
        get {
            return this.minimizePwdField;
        }
        set {
            this.minimizePwdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scGalleryActive {
        get {
            return this.scGalleryActiveField;
        }
        set {
            this.scGalleryActiveField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scGalleryShortcut {
        get {
            return this.scGalleryShortcutField;
        }
        set {
            this.scGalleryShortcutField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scGalleryNextPhoto {
        get {
            return this.scGalleryNextPhotoField;
        }
        set {
            this.scGalleryNextPhotoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scGalleryPreviousPhoto {
        get {
            return this.scGalleryPreviousPhotoField;
        }
        set {
            this.scGalleryPreviousPhotoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scGalleryNext10 {
        get {
            return this.scGalleryNext10Field;
        }
        set {
            this.scGalleryNext10Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scGalleryPrevious10 {
        get {
            return this.scGalleryPrevious10Field;
        }
        set {
            this.scGalleryPrevious10Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string scGallerySelectPhoto {
        get {
            return this.scGallerySelectPhotoField;
        }
        set {
            this.scGallerySelectPhotoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string afterPrinting {
        get {
            return this.afterPrintingField;
        }
        set {
            this.afterPrintingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string afterSharing {
        get {
            return this.afterSharingField;
        }
        set {
            this.afterSharingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string sharingEndOption {
        get {
            return this.sharingEndOptionField;
        }
        set {
            this.sharingEndOptionField = value;
        }
    }

        public string pathXml = "";

        System.Collections.Generic.Dictionary<string, string> nameValues = new System.Collections.Generic.Dictionary<string, string>();
        public System.Collections.Generic.Dictionary<string, string> GetNamesValues() {
            try {
                System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();
                System.Type type = this.GetType();

                // Reflect all the properties in the class
                foreach (var property in type.GetProperties()) {
                    values[property.Name] = property.GetValue(this, null)?.ToString();
                }
                return values;
            }
            catch (System.Exception) {
                throw;
            }
        }
        public void Save() {
            try {
                nameValues.Clear();
                System.Type type = this.GetType();

                // Reflect all the properties in the class
                foreach (var property in type.GetProperties()) {
                    nameValues.Add(property.Name, property.GetValue(this, null)?.ToString());
                    Common.CommonFunctions.SetConfigValue(pathXml, 1, 0, nameValues);
                }
            }
            catch (System.Exception) {
                throw;
            }
        }
    }
}
