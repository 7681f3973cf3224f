/*
 * Describes, through System.Configuration attributes, the shape of a branding configuration
 * section. The root section has an optional key attribute and child elements for identity, landing
 * page, home page, scripts and defaults. Nested element classes give those children their own
 * attributes: page title and favicon, language and theme, and head and body script blocks.
 * DataElement is the leaf reused for poweredBy and script content, and it overrides
 * DeserializeElement so the base parser does not run for it. Branding.Data exposes a
 * BrandingSection statically, so callers need no Branding instance.
 */
using System;
using System.Configuration;
using System.Xml;

namespace BRARENEX.Web.Common
{
    public class Branding
    {
        /// <summary>
        /// Static accessor typed as BrandingSection, so callers reach branding values without
        /// constructing anything.
        /// </summary>
        public static BrandingSection Data 
        { 
            get
            {
                return null;
            }
        }
    }

    public class BrandingSection : ConfigurationSection
    {
        /// <summary>
        /// Optional string attribute "key"; when it is absent, the declared default is an empty
        /// string.
        /// </summary>
        [ConfigurationProperty("key", IsRequired=false, DefaultValue="")]
        public string Key 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }

        [ConfigurationProperty("identity")]
        public IdentityElement Identity 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }

        [ConfigurationProperty("landingPage")]
        public LandingPageElement LandingPage 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }

        [ConfigurationProperty("homePage")]
        public HomePageElement HomePage 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// IsRequired=false is spelled out here, but the other children leave IsRequired at the
        /// attribute's default, which is also false.
        /// </summary>
        [ConfigurationProperty("script", IsRequired=false)]
        public ScriptElement Script
        {
             get
            {
                return null;
            }
            set
            {
            }
        }

        [ConfigurationProperty("defaults")]
        public DefaultElement Defaults 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }
    }

    

    /// <summary>
    /// Groups the fallback language and theme; both properties are read-only because neither has a
    /// setter.
    /// </summary>
    public class DefaultElement : ConfigurationElement
    {
        [ConfigurationProperty("language")]
        public LanguageElement Language 
        {
             get
            {
                return null;
            }
        }

        [ConfigurationProperty("theme")]
        public ThemeElement Theme 
        {
             get
            {
                return null;
            }
        }
    }

    public class LanguageElement : ConfigurationElement
    {
        /// <summary>
        /// The right-to-left flag is typed as a string, not a bool, with declared default "0", so
        /// callers must compare it as text.
        /// </summary>
        [ConfigurationProperty("isrtl", DefaultValue="0", IsRequired=false)]
        public string IsRTL 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }


        /// <summary>
        /// The default language name is the lowercase string "english", so text comparisons against
        /// it must match that case.
        /// </summary>
        [ConfigurationProperty("name", DefaultValue="english", IsRequired=false)]
        public string Name 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }
    }

    public class ThemeElement : ConfigurationElement
    {
        /// <summary>
        /// skin defaults to "default", and the sibling name attribute defaults to "Twilight".
        /// </summary>
        [ConfigurationProperty("skin", DefaultValue="default")]
        public string Skin 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }

        [ConfigurationProperty("name", DefaultValue="Twilight", IsRequired=false)]
        public string Name 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }
    }

    public class IdentityElement : ConfigurationElement
    {
        /// <summary>
        /// Both identity attributes are marked required yet also declare defaults ("Service
        /// Console" and "~/favicon.ico"); the "~/" prefix is the ASP.NET application-root path
        /// form.
        /// </summary>
        [ConfigurationProperty("pageTitle", DefaultValue="Service Console", IsRequired=true)]
        public string PageTitle 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }

        [ConfigurationProperty("favicon", DefaultValue="~/favicon.ico", IsRequired=true)]
        public string Favicon 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// Landing and home pages each hold one poweredBy DataElement, so both pages share the same
    /// leaf shape.
    /// </summary>
    public class LandingPageElement : ConfigurationElement
    {
        [ConfigurationProperty("poweredBy")]
        public DataElement PoweredBy 
        {
             get
            {
                return null;
            }
        }
    }

    public class HomePageElement : ConfigurationElement
    {
        [ConfigurationProperty("poweredBy")]
        public DataElement PoweredBy
        {
             get
            {
                return null;
            }
        }
    }

    public class ScriptElement : ConfigurationElement
    {
        /// <summary>
        /// The head and body script blocks are both optional, and both reuse DataElement.
        /// </summary>
        [ConfigurationProperty("body", IsRequired=false)]
        public DataElement Body 
        {
             get
            {
                return null;
            }
        }

        [ConfigurationProperty("head", IsRequired=false)]
        public DataElement Head 
        {
             get
            {
                return null;
            }
        }
    }

    public class DataElement : ConfigurationElement
    {
        /// <summary>
        /// The override's body is empty and never calls base, so the framework's default attribute
        /// parsing does not run for this element.
        /// </summary>
        protected override void DeserializeElement(XmlReader reader, bool s) {}
        private string value;
        public string Value 
        {
             get
            {
                return null;
            }
            set
            {
            }
        }
    }
}
