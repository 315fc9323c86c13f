// Stands in for the FIT SDK file fit.js.
