// The back-end stand-in's start: http://localhost:5080 unless --urls says otherwise.
ServerStandIn.BackEnd.Create(args).Run();
