// Stands in for the FIT SDK file encoder.test.js.
