// Stands in for the FIT SDK file accumulator.js.
