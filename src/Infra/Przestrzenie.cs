// Przestrzenie nazw, które pliki programu tylko importują (using), a z których nic nie używają.
namespace Infra.Controller { }
namespace Infra.Db { }
namespace Infra.Tools { }
namespace Infralib { }
namespace Infralib.Tekst { }
namespace ObiadekKlasy { }
