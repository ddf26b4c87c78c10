// Przestrzenie nazw, które pliki programu tylko importują (using), a z których nic nie używają.
namespace Infra { }
namespace Infra.Controller { }
namespace Infra.Db { }
namespace Infra.Tools { }
namespace Infra.Formularze { }
namespace Infra_.Narzedzia { }
namespace Infralib { }
namespace Infralib.Tekst { }
namespace ObiadekKlasy { }
namespace Obiadek43.Właściwości { }
