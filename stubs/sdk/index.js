// Stands in for the FIT SDK file index.js.
