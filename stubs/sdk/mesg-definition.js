// Stands in for the FIT SDK file mesg-definition.js.
