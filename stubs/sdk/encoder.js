// Stands in for the FIT SDK file encoder.js.
