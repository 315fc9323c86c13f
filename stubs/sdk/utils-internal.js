// Stands in for the FIT SDK file utils-internal.js.
