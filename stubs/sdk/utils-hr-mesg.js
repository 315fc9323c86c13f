// Stands in for the FIT SDK file utils-hr-mesg.js.
