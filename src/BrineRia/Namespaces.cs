// Namespaces of the BrineRia libraries that the code imports but takes no type from. They are
// declared here so that those using directives resolve.
namespace BrineRia.Core.Data { }
namespace BrineRia.Core.Exceptions { }
namespace BrineRia.Core.Extensions.LinqExtension { }
namespace BrineRia.Core.IoC { }
namespace BrineRia.Core.Logging { }
namespace BrineRia.Core.Service { }
namespace BrineRia.Core.Services { }
namespace BrineRia.Core.Services.Security { }
namespace BrineRia.Model.Common { }
namespace BrineRia.Model.Core.ExtensionMethods { }
namespace BrineRia.Model.EntityExtensionMethods { }
namespace BrineRia.Model.Enums { }
namespace BrineRia.Model.ExtensionMethods { }
namespace BrineRia.Model.Extensions { }
namespace BrineRia.Model.Generics { }
namespace BrineRia.Model.Lines { }
namespace BrineRia.Model.Period { }
namespace BrineRia.Model.Sport { }
namespace BrineRia.Model.Validation { }
namespace BrineRia.Lotto.Services { }
namespace BrineRia.Lotto.Services.DrawScheduling { }
namespace BrineRia.Services.Sports { }
namespace BrineRia.Services.Statistics { }
