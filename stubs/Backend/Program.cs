// Stand-in for the app's backend server (issue 7 fills it in).
var app = WebApplication.CreateBuilder(args).Build();
app.Run();
