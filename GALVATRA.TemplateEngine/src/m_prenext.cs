/*
 * Holds a Name and Url pair for a page template, with no logic; unset values stay null.
 */
namespace GALVATRA.TemplateEngine
{

    public   class m_prenext
  {
    private string _name;
    private string _url;

    public string Name {
      get { return _name; }
      set { _name = value; }
    }


    public string Url {
      get { return _url; }
      set { _url = value; }
    }
  }
}
