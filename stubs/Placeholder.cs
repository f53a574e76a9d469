// Stand-in folder marker: the stand-ins live one folder a library under stubs/.
